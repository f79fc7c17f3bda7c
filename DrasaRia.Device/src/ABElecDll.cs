/*
 * P/Invoke declarations for a scale's native SensorDll.dll: open a port at a baud rate, read every
 * weight in one call, close it, and register callbacks shaped like the two delegates.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DrasaRia.Device
{
    public class ABElecDll
    {
        #region 电子称
        /// <summary>
        /// CommName is marshalled as an ANSI string and the call uses StdCall.
        /// </summary>
        [DllImport("SensorDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool __Open(string CommName, int BaudRate);

        [DllImport("SensorDll.dll")]
        public static extern bool __Close();

        #region 一次取得所有重量 __GetWeightEx
        [DllImport("SensorDll.dll")]
        public static extern bool __GetWeightEx(ref StringBuilder ret);
      #endregion

        public delegate void SensorInfo(double NetWeight, double Tare, double Grossweight, int Mode, int DecimalDigit, int UnitChar, int OldAd, int FilterAd, int ZeroAd, int WeightAd, int flag);

        public delegate void TakeWeight(string status, string sign, string Weight, string fUnit, int flag);
      
        #endregion

        /// <summary>
        /// Native code holds funcInfo, so the caller must keep that delegate referenced while it
        /// stays registered.
        /// </summary>
        [DllImport("SensorDll.dll")]
        public static extern void __SetCallBackFunc(string funcId, Delegate funcInfo);
    }
}
