/*
 * Binds a native device library and turns what it decodes into .NET strings and numbers. The
 * extern methods pass caller-owned byte buffers, file names and single-byte command codes straight
 * to the library. The three managed wrappers each allocate a 256-byte output buffer and call one
 * native analyse routine with the caller's input and reply buffers. They then scan that output for
 * fields that end with byte 0x01, stopping at byte 0x00. Each field's position picks its target:
 * it is decoded as UTF-8 and trimmed, or parsed as a number, with 0 stored when parsing fails. The
 * class holds no state between calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DrasaRia.StockManage.Entity
{
    //实时性的数据交换接口函数,专门针对数据传输和通讯而设置的比较特殊的函数
    //具体作用查看设备的说明文档
    public class clsRealTimeIntf
    {
        //状态码(CheckData 的返回值异或 0x80 之后)
        public const Byte RT_STATUS_ALL_COMPLETE = 3;
        /// <summary>
        /// Nothing in this class applies the XOR: CheckData returns the raw value, and callers must
        /// do the conversion before comparing with these constants.
        /// </summary>
        public const Byte RT_STATUS_UPLOAD_CMD = 147;

        //ListenerPOS 的监听窗口
        public static class EBcWnd
        {
            /// <summary>
            /// Nothing in this class reads this value; it is only a shared constant for code that
            /// calls ListenerPOS.
            /// </summary>
            public const int wndReceive = 14;
        }

        /// <summary>
        /// Every extern here binds to the same library, which .NET loads on the first call rather
        /// than when the class loads. If the DLL cannot be found, that first call throws
        /// DllNotFoundException.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int GetOpenCode(Byte[] data);//取无线盘点机打开连接的命令

        /// <summary>
        /// As with GetOpenCode, the native side writes into the caller's array, and no managed code
        /// checks the array's length first.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int GetCloseCode(Byte[] data);//取无线盘点机关闭连接的命令

        /// <summary>
        /// Returns the raw status that the constants above are compared against once the caller has
        /// applied the XOR.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int CheckData(Byte[] data, int nBytesCount);

        /// <summary>
        /// Binds the native export AnalyseData2 under the managed name AnalyseData_2. The public
        /// method named AnalyseData2 further down is the wrapper that calls this binding and parses
        /// its output.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll", EntryPoint = "AnalyseData2")]
        public static extern int AnalyseData_2(Byte[] data, int nBytesCount, int isUSBUPLoad, Byte[] sendData, Byte[] outData);

        /// <summary>
        /// Binds the export AnalyseDataX7; the wrapper AnalyseDataX7 below calls it with the same
        /// argument order as AnalyseData_2.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll", EntryPoint = "AnalyseDataX7")]
        public static extern int AnalyseData_X7(Byte[] data, int nBytesCount, int isUSBUPLoad, Byte[] sendData, Byte[] outData);

        /// <summary>
        /// Binds the export AnalyseQueryData. Unlike the two analyse bindings above it has no
        /// upload flag, and its wrapper is AnalyseQueryData3.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll", EntryPoint = "AnalyseQueryData")]
        public static extern int AnalyseQueryData_2(Byte[] data, int nBytesCount, Byte[] sendData, Byte[] outData);

        /// <summary>
        /// The string arguments are marshalled with the default DllImport character set, which is
        /// ANSI. The three Byte arguments are passed by value as single command codes.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int ImportTextCMD(string filename, int hastitle, string strSeparator, Byte CMD_ITEM, Byte CMD_INDX, Byte CMD_LOT);

        /// <summary>
        /// Takes the same arguments as ImportTextCMD without the final CMD_LOT byte.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int ImportTextCMDX7(string filename, int hastitle, string strSeparator, Byte CMD_ITEM, Byte CMD_INDX);

        /// <summary>
        /// Takes no arguments; the outcome is reported only through the returned int.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int AttemptConnection();      //尝试连接使用

        /// <summary>
        /// The file name is marshalled like the other string arguments, and CMD_TYPE is a single
        /// command byte passed by value.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int DownloadCMD(string filename, Byte CMD_TYPE);

        /// <summary>
        /// Takes only a file name, with no command-type byte.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int FIREDownloadCMD(string filename);

        /// <summary>
        /// Takes no arguments and no buffers; any data transfer happens inside the native library.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int ItemUploadCMD();


        /// <summary>
        /// Takes the upload command type as one byte, the same way DownloadCMD takes its command
        /// type.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int UploadCMD(Byte CMD_TYPE);

        /// <summary>
        /// The file name is the only input; the result comes back only as the returned int.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int Transferfile(string filename);//文件传输

        /// <summary>
        /// Binds the export Listener2 under the lower-case managed name listener2. The native side
        /// fills the caller's array.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll", EntryPoint = "Listener2")]
        public static extern int listener2(Byte[] data);//监听数据

        /// <summary>
        /// The native side fills the caller's array; serialpos is passed through to the library
        /// unchanged.
        /// </summary>
        [DllImport("OBMSLABHIDDevice.dll")]
        public static extern int ListenerPOS(Byte[] data,int serialpos);//监听收款台数据

        /// <summary>
        /// USB数据解读函数
        /// </summary>
        /// <param name="data">指向要解读的数据缓冲区</param>
        /// <param name="nBytesCount">要解读的数据字节数</param>
        /// <param name="isUSBUPLoad">是否是扫描枪上传(因为上传和下载协议不一样)true-上传,false-下载</param>
        /// <param name="SendData">返回的数据(供USB发送的)</param>
        /// <param name="barcode">返回条码</param>
        /// <param name="lotno">返回批号</param>
        /// <param name="productDate">返回"生产日期"字段</param>
        /// <param name="expireDate">返回"失效日期"字段</param>
        /// <param name="selfID">返回物品的本地ID(此物品在扫描枪里的ID)</param>
        /// <param name="cBill">返回单据</param>
        /// <param name="qty">数量</param>
        /// <param name="price">价格</param>
        /// <param name="nType">数据类型(下货,盘点,单据,零售)</param>
        /// <param name="nChannel">本次数据传输所用通道</param>
        /// <param name="nSerial">本次数据传输用的标记号</param>
        /// <param name="cOPTime">数据收集的时间,格式同时间戳</param>
        /// <param name="cmachine">扫描枪ID</param>
        /// <returns>ture 成功,false 失败</returns>
        public static bool AnalyseData2(Byte[] data, int nBytesCount, bool isUSBUPLoad, Byte[] SendData, ref string barcode, ref string lotno, ref string productDate, ref string expireDate, ref string selfID, ref string cBill,  ref double qty, ref double price, ref int nType, ref int nChannel, ref uint nSerial, ref string cOPTime, ref string cmachine)
        {
            #region 解包
            // The native routine writes the decoded fields here. The loop below reads it until a
            // 0x00 byte or the end of the 256 bytes, whichever comes first.
            Byte[] pOut = new Byte[256];
            // Scratch space for the field currently being collected. Only the first `line` bytes
            // are decoded, so bytes left over from a longer earlier field are never read. Each
            // field must fit in these 128 bytes.
            Byte[] chch = new Byte[128];
            // The native routine takes an int flag, so true becomes 1 and false stays 0.
            int isUpLoadStart = 0;
            if (isUSBUPLoad)
            {
                isUpLoadStart = 1;
            }
            // When the native call returns a negative value, the method returns false at once and
            // none of the ref arguments are changed.
            if (AnalyseData_2(data, nBytesCount, isUpLoadStart, SendData,  pOut) < 0)
            {
                return false;
            }
            #endregion
            #region 数据传递
            // ii counts the fields finished so far and picks the switch case; line is the number
            // of bytes collected for the current field.
            int ii = 0; int line = 0;
            // The bytes are decoded as UTF-8 even though the variable is named gb.
            System.Text.Encoding gb = System.Text.Encoding.UTF8;
            for (int j = 0; j < pOut.Length; j++)
            {
                // The zero byte ends the scan. Bytes collected after the last 0x01 are dropped, so
                // a final field counts only if a 0x01 follows it.
                if (pOut[j] == 0)
                {
                    break;
                }
                // Byte 0x01 ends a field. For example, "A",0x01,"12",0x01,0x00 sets barcode to "A"
                // and selfID to "12" and leaves the other ref arguments as the caller passed them.
                if (pOut[j] == 1)
                {
                    // Fields arrive in a fixed order that differs from the parameter order:
                    // barcode, selfID, lotno, productDate, expireDate, cBill, cmachine, qty,
                    // price, nType, nChannel, nSerial, cOPTime.
                    switch (ii)
                    {
                        case 0://物品条码
                                barcode = gb.GetString(chch, 0, line);
                                barcode = barcode.Trim();
                            break;
                        case 1://物品自编码
                                selfID = gb.GetString(chch, 0, line);
                                selfID = selfID.Trim();
                            break;
                        case 2://批号
                                lotno = gb.GetString(chch, 0, line);
                                lotno = lotno.Trim();
                            break;
                        case 3://生产日期
                                productDate = gb.GetString(chch, 0, line);
                                productDate = productDate.Trim();
                            break;
                        case 4://失效期
                                expireDate = gb.GetString(chch, 0, line);
                                expireDate = expireDate.Trim();
                            break;
                        case 5://单据
                                cBill = gb.GetString(chch, 0, line);
                                cBill = cBill.Trim();
                            break;
                        case 6://扫描枪机器码
                            cmachine = gb.GetString(chch, 0, line);
                            cmachine = cmachine.Trim();
                            break;
                        case 7://数量
                            try
                            {
                                // double.Parse uses the current culture, so the decimal separator
                                // depends on the machine's settings. An empty field or any text
                                // that fails to parse gives 0.
                                qty = double.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                qty = 0;
                            }
                            break;
                        case 8://价格
                            try
                            {
                                price = double.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                price = 0;
                            }
                            break;
                        case 9://数据类型(下货,盘点,单据,零售)
                            try
                            {
                                // A non-integer value such as "1.5", or an empty field, fails
                                // int.Parse and gives 0.
                                nType = int.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                nType = 0;
                            }
                            break;
                        case 10://本次数据传输所用通道
                            try
                            {
                                nChannel = int.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                nChannel = 0;
                            }
                            break;
                        case 11://本次数据传输用的标记号
                            try
                            {
                                // uint.Parse rejects negative values and values above
                                // uint.MaxValue, and both give 0.
                                nSerial = uint.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                nSerial = 0;
                            }
                            break;
                        case 12://数据收集的时间,格式同时间戳
                            cOPTime = gb.GetString(chch, 0, line);
                            cOPTime = cOPTime.Trim();
                            break;
                        // Fields after the thirteenth are skipped, but ii still advances past
                        // them.
                        default:
                            break;
                    }
                    // Resetting line starts the next field at the beginning of chch; the old bytes
                    // are not cleared.
                    line = 0;
                    ii++;
                }
                else
                {
                    // Every byte other than 0x00 and 0x01 belongs to the current field.
                    chch[line] = pOut[j];
                    line++;
                }

            }
            // Returns true whenever the native call did not fail, even when the output held no
            // complete field and nothing was assigned.
            return true;
            #endregion
        }

        /// <summary>
        /// 查询数据解读
        /// </summary>
        /// <param name="data">指向要解读的数据缓冲区</param>
        /// <param name="nBytesCount">要解读的数据字节数</param>
        /// <param name="SendData">返回的数据(供USB发送的)</param>
        /// <param name="barcode">条码</param>
        /// <param name="lotno">批号</param>
        /// <param name="nType">类型，数据类型(下货,盘点,单据,零售)</param>
        /// <param name="nDataType">查询数据类型,时间还是序列号</param>
        /// <param name="nChannel">通道</param>
        /// <param name="nSerial">序列号</param>
        /// <param name="starttime">开始时间戳</param>
        /// <param name="endtime">结束时间</param>
        /// <returns>0-无效数据,1-完成,2-序列完成.-1-解析错误,-2-解析错误,-3-解析错误</returns>
        public static int AnalyseQueryData3(Byte[] data, int nBytesCount, Byte[] SendData, ref string barcode, ref string lotno, ref string selfID, ref int nType, ref int nDataType, ref int nChannel, ref uint nSerial, ref string starttime, ref string endtime, ref string cBill)
        {
            // Holds the native result so it can be returned after the fields are parsed.
            int res = 0;
            Byte[] pOut = new Byte[256];
            Byte[] chch = new Byte[128];
            // Uses the same 256/128-byte buffers and the same 0x01/0x00 field layout as
            // AnalyseData2, but with no upload flag.
            res = AnalyseQueryData_2(data, nBytesCount, SendData, pOut);
            // Negative codes come back unchanged, and no ref argument is touched. A result of 0
            // does not stop parsing, so fields are still copied when the result is 0.
            if (res < 0)
            {
                return res;
            }
            #region 转换
            int ii = 0; int line = 0;
            System.Text.Encoding gb = System.Text.Encoding.UTF8;
            for (int j = 0; j < pOut.Length; j++)
            {
                if (pOut[j] == 0)
                {
                    break;
                }
                if (pOut[j] == 1)
                {
                    // The field order is barcode, selfID, lotno, nType, nDataType, nChannel,
                    // nSerial, starttime, endtime, cBill. Fields from the tenth on are ignored.
                    switch (ii)
                    {
                        case 0://物品条码
                            barcode = gb.GetString(chch, 0, line);
                            barcode = barcode.Trim();
                            break;
                        case 1:
                            selfID = gb.GetString(chch, 0, line);
                            selfID = selfID.Trim();
                            break;
                        case 2://批号
                            lotno = gb.GetString(chch, 0, line);
                            lotno = lotno.Trim();
                            break;
                        case 3://数据类型(下货,盘点,单据,零售)
                            try
                            {
                                nType = int.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                nType = 0;
                            }
                            break;
                        case 4://查询数据类型,时间还是序列号
                            try
                            {
                                // As with the other integer fields, an empty or non-numeric value
                                // gives 0, so a failed parse cannot be told apart from a real 0.
                                nDataType = int.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                nDataType = 0;
                            }
                            break;
                        case 5://本次数据传输所用通道
                            try
                            {
                                nChannel = int.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                nChannel = 0;
                            }
                            break;
                        case 6://本次数据传输用的标记号
                            try
                            {
                                nSerial = uint.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                nSerial = 0;
                            }
                            break;
                        case 7://开始时间戳
                            starttime = gb.GetString(chch, 0, line);
                            starttime = starttime.Trim();
                            break;
                        case 8://结束时间戳
                            endtime = gb.GetString(chch, 0, line);
                            endtime = endtime.Trim();
                            break;
                        // cBill is the tenth field and the last one assigned. It is set only if a
                        // 0x01 follows it before the terminating zero.
                        case 9:
                            cBill = gb.GetString(chch, 0, line);
                            cBill = cBill.Trim();
                            break;
                        default:
                            break;
                    }
                    line = 0;
                    ii++;
                }
                else
                {
                    chch[line] = pOut[j];
                    line++;
                }

            }
            // Returns the native code, not a success flag, so callers read the query outcome from
            // this value.
            return res;
            #endregion
        }

        /// <summary>
        /// USB数据解读函数
        /// </summary>
        /// <param name="data">指向要解读的数据缓冲区</param>
        /// <param name="nBytesCount">要解读的数据字节数</param>
        /// <param name="isUSBUPLoad">是否是扫描枪上传(因为上传和下载协议不一样)true-上传,false-下载</param>
        /// <param name="SendData">返回的数据(供USB发送的)</param>
        /// <param name="Aobj">返回数据</param>       
        /// <returns></returns>
        public static bool AnalyseDataX7(Byte[] data, int nBytesCount, bool isUSBUPLoad, Byte[] SendData, global::Entity.STK.ClsScanInfo Aobj)
        {
            #region 解包
            // The scan follows AnalyseData2's, but the results are written into the properties of
            // Aobj instead of ref arguments.
            Byte[] pOut = new Byte[256];
            Byte[] chch = new Byte[128];
            int isUpLoadStart = 0;
            if (isUSBUPLoad)
            {
                isUpLoadStart = 1;
            }
            // On a negative native result the method returns false before Aobj is touched.
            if (AnalyseData_X7(data, nBytesCount, isUpLoadStart, SendData, pOut) < 0)
            {
                return false;
            }
            #endregion
            #region 数据传递
            int ii = 0; int line = 0;
            System.Text.Encoding gb = System.Text.Encoding.UTF8;
            for (int j = 0; j < pOut.Length; j++)
            {
                if (pOut[j] == 0)
                {
                    break;
                }
                if (pOut[j] == 1)
                {
                    // Aobj is first dereferenced when the first field is complete, so a null Aobj
                    // throws here and not on entry. Fields 0 to 9 are text; 10 to 14 are numeric.
                    switch (ii)
                    {
                        case 0://物品条码
                            Aobj.cBarcode = gb.GetString(chch, 0, line);
                            Aobj.cBarcode = Aobj.cBarcode.Trim();
                            break;
                        case 1://物品自编码
                            Aobj.cSelfID = gb.GetString(chch, 0, line);
                            Aobj.cSelfID = Aobj.cSelfID.Trim();
                            break;
                        case 2://批号
                            Aobj.cBatch = gb.GetString(chch, 0, line);
                            Aobj.cBatch = Aobj.cBatch.Trim();
                            break;
                        case 3://生产日期
                            Aobj.cProductDate = gb.GetString(chch, 0, line);
                            Aobj.cProductDate = Aobj.cProductDate.Trim();
                            break;
                        case 4://失效期
                            Aobj.cExpireDate = gb.GetString(chch, 0, line);
                            Aobj.cExpireDate = Aobj.cExpireDate.Trim();
                            break;
                        case 5://单据
                            Aobj.cBill = gb.GetString(chch, 0, line);
                            Aobj.cBill = Aobj.cBill.Trim();
                            break;
                        case 6://库存
                            Aobj.cStock = gb.GetString(chch, 0, line);
                            Aobj.cStock = Aobj.cStock.Trim();
                            break;
                        case 7://券码
                            Aobj.cComrade = gb.GetString(chch, 0, line);
                            Aobj.cComrade = Aobj.cComrade.Trim();
                            break;
                        case 8://扫描枪机器码
                            Aobj.cMachineNo = gb.GetString(chch, 0, line);
                            Aobj.cMachineNo = Aobj.cMachineNo.Trim();
                            break;
                        case 9://操作员
                            Aobj.cOperator = gb.GetString(chch, 0, line);
                            Aobj.cOperator = Aobj.cOperator.Trim();
                            break;
                        // Numeric fields begin at position 10 here, while in AnalyseData2 they
                        // begin at position 7, because this layout has three extra text fields
                        // before them.
                        case 10://数量
                            try
                            {
                                Aobj.nAmount = double.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                Aobj.nAmount = 0;
                            }
                            break;
                        case 11://价格
                            try
                            {
                                Aobj.nPrice = double.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                Aobj.nPrice = 0;
                            }
                            break;
                        case 12://数据类型(下货,盘点,单据,零售)
                            try
                            {
                                Aobj.nOrginType = int.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                Aobj.nOrginType = 0;
                            }
                            break;
                        case 13://本次数据传输所用通道
                            try
                            {
                                Aobj.nChannel = int.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                Aobj.nChannel = 0;
                            }
                            break;
                        case 14://本次数据传输用的标记号
                            try
                            {
                                Aobj.nSerial = uint.Parse(gb.GetString(chch, 0, line));
                            }
                            catch
                            {
                                Aobj.nSerial = 0;
                            }
                            break;
                        case 15://数据收集的时间,格式同时间戳
                            Aobj.cOPTime = gb.GetString(chch, 0, line);
                            Aobj.cOPTime = Aobj.cOPTime.Trim();
                            break;
                        // The seventeenth field goes to cRemark3; any later fields are ignored.
                        case 16:
                            Aobj.cRemark3 = gb.GetString(chch, 0, line);
                            Aobj.cRemark3 = Aobj.cRemark3.Trim();
                            break;
                        default:
                            break;
                    }
                    line = 0;
                    ii++;
                }
                else
                {
                    chch[line] = pOut[j];
                    line++;
                }

            }
            // As in AnalyseData2, true means only that the native call succeeded, not that any
            // property of Aobj was set.
            return true;
            #endregion
        }

    }
}
