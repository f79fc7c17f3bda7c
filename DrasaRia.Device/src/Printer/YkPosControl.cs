/*
 * Tracks whether the printer behind YkPosDll is open while forwarding open, close and print calls
 * to it. The open flag is static, so every instance's IsOpen reports the same state, and it
 * changes only when the native call returns 0.
 */
using DrasaRia.TLog;

namespace DrasaRia.Device.Printer
{
    public class YkPosControl
    {
        #region 属性
        static bool bIsOpen;

        /// <summary>
        /// 设备是否打开
        /// </summary>
        public bool IsOpen
        {
            get { return bIsOpen; }
        }   
        #endregion

        #region 操控设备

        public static int OpenDevice()
        {
            //打开设备，参数：A18M_2=0；A18M_2N=F(-1，条码返回);A18A=13(STM32返回信息)

                int iRet = YkPosDll.OpenDevice();
                // Any nonzero code leaves the flag unchanged, and PrintStr never consults it.
                if (iRet == 0) bIsOpen = true;
                return iRet;

        }

        public static int CloseDevice()
        {
            //关闭设备

                int iRet = YkPosDll.CloseDevice();
                if (iRet == 0) bIsOpen = false;
                return iRet;

        }
        #endregion

        #region 打印功能
        /// <summary>
        /// 打印文本字符串
        /// </summary>
        /// <param name="pstr">需要打印的内容</param>
        /// <returns></returns>
        public static int PrintStr(string pstr)
        {
            //打印字符

          
                return YkPosDll.PrintStr(pstr);
     
        }

     
       #endregion
    }
}
