/*
 * Declares P/Invoke entry points into SensorDll.dll for a serial scale. They open a port at a
 * given baud rate, close it, read the displayed weight into a StringBuilder, and register a
 * callback for data the library collects by itself. Two delegate types describe the shapes of such
 * callbacks.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using DrasaRia.TLog;
using System.Windows.Forms;

namespace DrasaRia.Device
{
    public class DJElecDll
    {
        public delegate void TakeWeight(string status, string sign, string Weight, string fUnit, int flag);
        /// <summary>
        /// An instance passed to __SetCallBackFunc must stay referenced by the caller while the
        /// library may call it, because the marshalled function pointer does not keep the delegate
        /// alive.
        /// </summary>
        public delegate void SensorInfo(double NetWeight, double Tare, double Grossweight, int Mode, int DecimalDigit, int UnitChar, int OldAd, int FilterAd, int ZeroAd, int WeightAd, int flag);

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <param name="CommName"></param>
        /// <param name="BaudRate"></param>
        /// <returns></returns>
        [DllImport("SensorDll.dll", CharSet = CharSet.Ansi, EntryPoint = "__Open", CallingConvention = CallingConvention.StdCall)]
        public static extern bool __Open(string CommName, int BaudRate);

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <returns></returns>
        [DllImport("SensorDll.dll", EntryPoint = "__Close")]
        public static extern bool __Close();

        /// <summary>
        /// 获取称显示的重量数据，通过ret返回
        /// </summary>
        /// <returns>0-成功</returns>
        [DllImport("SensorDll.dll", EntryPoint = "__GetWeightEx")]
        public static extern bool __GetWeightEx(ref StringBuilder ret);
       
        /// <summary>
        /// 动态库自动采集数据，通过该接口返回数据
        /// </summary>
        /// <param name="funcId"></param>
        /// <param name="funcInfo"></param>
        [DllImport("SensorDll.dll", EntryPoint = "__SetCallBackFunc")]
        public static extern void __SetCallBackFunc(string funcId, Delegate funcInfo);
    }
   
}
