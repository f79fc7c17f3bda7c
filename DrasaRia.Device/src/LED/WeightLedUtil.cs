/*
 * Drives a serial-connected LED display through native LedPlayerDll calls. UpdateLedSetting sends
 * the screen's basic parameters, and PostLedShowText builds a program with one full-screen text
 * area holding a formatted weight, sends it and deletes it. Both methods build the same
 * communication record from the hardware settings, reducing the configured port name to its
 * digits. PostLedShowTextThread wraps a send for background use: a static lock lets one send run
 * at a time, and calls are dropped while the static IsDownLeding flag is set. Failures come back
 * as false with a log entry rather than as exceptions.
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using System;
using System.Text.RegularExpressions;
using System.Threading;

namespace DrasaRia.Device.LED
{
    public class WeightLedUtil
    {
        /// <summary>
        /// Created on the first GetInstance call; the lock and busy flag below are static, so every
        /// caller shares them whichever instance it holds.
        /// </summary>
        private static WeightLedUtil instance;

        /// <summary>
        /// While this is false, PostLedShowText logs neither its native send errors nor the text it
        /// sends.
        /// </summary>
        public static bool OpenDebug { get; set; } = false;

        public static WeightLedUtil GetInstance()
        {
            if (instance == null)
            {
                instance = new WeightLedUtil();
            }
            return instance;
        }

        /// <summary>
        /// Returns true only when LV_SetBasicInfoEx reports 0. An empty port, a port name with no
        /// digits, a native error code or any thrown exception (such as a baud rate that
        /// Convert.ToInt32 cannot parse) gives false and always writes an error log.
        /// </summary>
        public bool UpdateLedSetting(HardwareSettingMaster HardConfig)
        {
            try
            {
                LedPlayerDll.COMMUNICATIONINFO lpCommInfo_LED = new LedPlayerDll.COMMUNICATIONINFO();
                lpCommInfo_LED.LEDType = 0;
                lpCommInfo_LED.SendType = 2;
                if (string.IsNullOrEmpty(HardConfig.LedScalePort))
                {
                    Log.SaveLogByError("LED显示器串口为空！");
                    return false;
                }
                // Keeps only the digits of the port name, so "COM3" becomes 3; a name with no
                // digits leaves an empty string, which is rejected below.
                string ComPortStr = Regex.Replace(HardConfig.LedScalePort, @"[^0-9]+", "");
                if (string.IsNullOrEmpty(ComPortStr))
                {
                    Log.SaveLogByError("LED显示器串口为空！");
                    return false;
                }
                lpCommInfo_LED.Commport = Convert.ToInt32(ComPortStr);
                lpCommInfo_LED.Baud = Convert.ToInt32(HardConfig.LedBaudRate);
                lpCommInfo_LED.LedNumber = 1;
                int iRet;

                iRet = LedPlayerDll.LV_SetBasicInfoEx(ref lpCommInfo_LED, 1, 0, HardConfig.LedWidth, HardConfig.Ledheight);
                if (iRet != 0)
                {
                    string strTmp = LedPlayerDll.LS_GetError(iRet);
                    Log.SaveLogByError("LED发送错误！" + strTmp);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("Led设置屏参出错！" + ex);
                return false;
            }
        }

        public bool PostLedShowText(HardwareSettingMaster HardConfig, string strText)
        {
            try
            {
                LedPlayerDll.COMMUNICATIONINFO lpCommInfo_LED = new LedPlayerDll.COMMUNICATIONINFO();
                lpCommInfo_LED.LEDType = 0;
                lpCommInfo_LED.SendType = 2;
                if (string.IsNullOrEmpty(HardConfig.LedScalePort))
                {
                    Log.SaveLogByError("LED显示器串口为空！");
                    return false;
                }
                string ComPortStr = Regex.Replace(HardConfig.LedScalePort, @"[^0-9]+", "");
                if (string.IsNullOrEmpty(ComPortStr))
                {
                    Log.SaveLogByError("LED显示器串口为空！");
                    return false;
                }
                lpCommInfo_LED.Commport = Convert.ToInt32(ComPortStr);
                lpCommInfo_LED.Baud = Convert.ToInt32(HardConfig.LedBaudRate);
                lpCommInfo_LED.LedNumber = 1;

                int iRet;
                // The handle from LV_CreateProgramEx must exist before LV_AddProgram, because it
                // and every area and text call below take pUnit.
                IntPtr pUnit = LedPlayerDll.LV_CreateProgramEx(HardConfig.LedWidth, HardConfig.Ledheight, 1, 0, 0); //调用LV_AddProgram 之前 必须使用LV_CreateProgram 创建一个节目
                iRet = LedPlayerDll.LV_AddProgram(pUnit, 0, 0, 1);      //设置节目播放次数
                if (iRet != 0)
                {
                    string strTmp = LedPlayerDll.LS_GetError(iRet);
                    if (OpenDebug)
                    {
                        Log.SaveLogByError("LED发送错误！" + strTmp);
                    }
                    return false;
                }

                //将文字层添加到节目中
                LedPlayerDll.AREARECT RECTPtr1 = new LedPlayerDll.AREARECT();
                RECTPtr1.left = 0;          //文字层区域左坐标
                RECTPtr1.top = 0;            //文字区域上坐标
                RECTPtr1.width = HardConfig.LedWidth;
                RECTPtr1.height = HardConfig.Ledheight;
                // The area covers the whole screen from the top-left corner; the same leading
                // arguments 0 and 1 are passed to the text call below.
                LedPlayerDll.LV_AddImageTextArea(pUnit, 0, 1, ref RECTPtr1, 1);

                //配置显示文字属性
                LedPlayerDll.FONTPROP Fontprop1 = new LedPlayerDll.FONTPROP();
                Fontprop1.FontName = "微软雅黑";    //文字名称
                Fontprop1.FontSize = 9;          //文字大小
                Fontprop1.FontColor = 0x000000ff;      //文字颜色
                Fontprop1.FontBold = 0;          //是否粗体显示 

                //配置窗口的显示方式 进入和退出特技\停留时间\运动速度
                LedPlayerDll.PLAYPROP Playprop1 = new LedPlayerDll.PLAYPROP();
                Playprop1.InStyle = HardConfig.LedStunt;       //进入方式
                Playprop1.DelayTime = 3;    //停留时间
                Playprop1.Speed = HardConfig.LedVelocity;       //运动速度


                decimal da;
                // If strText does not parse, TryParse leaves da at 0, so the screen shows zero and
                // the call does not fail.
                decimal.TryParse(strText, out da);
                // Scales by LinkElecScaleXS and truncates, without rounding, to three decimals,
                // then adds the unit. With a factor of 1 and text "12.34567", 12345.67 truncates
                // to 12345, and multiplying by 0.001 gives "12.345KG". Any other factor gets the 斤
                // suffix.
                string strShow = decimal.Round((Math.Truncate(HardConfig.LinkElecScaleXS * da * 1000) * new decimal(1, 0, 0, false, 3)), 3).ToString() + (HardConfig.LinkElecScaleXS == 1 ? "KG" : "斤");
                if (OpenDebug)
                {
                    Log.SaveLogByElec("LED显示屏发送内容:" + strShow);
                }
                iRet = LedPlayerDll.LV_AddMultiLineTextToImageTextArea(pUnit, 0, 1, 0, strShow, ref Fontprop1, ref Playprop1, 0, 1);

                //发送节目到LED大屏上
                iRet = LedPlayerDll.LV_Send(ref lpCommInfo_LED, pUnit);

                // The program is deleted right after sending and before the result is checked, so
                // the handle is released whether or not the send succeeded.
                LedPlayerDll.LV_DeleteProgram(pUnit);

                if (iRet != 0)
                {
                    string strTmp = LedPlayerDll.LS_GetError(iRet);
                    if (OpenDebug)
                    {
                        Log.SaveLogByError("LED发送错误！" + strTmp);
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("Led发送内容出错！" + ex);
                return false;
            }
        }

        /// <summary>
        /// 加锁发送LED显示内容
        /// </summary>
        public void PostLedShowTextThread(object LedMaster)
        {
            // The object parameter matches thread-start callbacks. While another send has the flag
            // set, the call returns at once, so overlapping requests are dropped rather than
            // queued.
            if (IsDownLeding)
            {
                return;
            }

            lock (lockLed)
            {
                try
                {
                    IsDownLeding = true;
                    // Each send waits 200 ms while holding the lock, so the flag stays set and
                    // later calls are dropped for at least that long.
                    Thread.Sleep(200);
                    // A non-LedClassMaster argument throws InvalidCastException here; the catch
                    // logs it and clears the flag.
                    LedClassMaster LedConfig = (LedClassMaster)LedMaster;
                    if (LedConfig == null)
                    {
                        IsDownLeding = false;
                        return;
                    }
                    // The boolean result is discarded, so a failure shows only through
                    // PostLedShowText's own logging.
                    PostLedShowText(LedConfig.HardConfig, LedConfig.PostTest);
                    IsDownLeding = false;
                }
                catch (Exception ex)
                {
                    Log.SaveLogByError("Led发送内容出错！" + ex);
                    IsDownLeding = false;
                }
            }
        }



        /// <summary>
        /// Static, so every send in the process goes through this single lock.
        /// </summary>
        private readonly static object lockLed = new object();
        /// <summary>
        /// The setter is public, so outside code can also block or release sends by setting this
        /// flag.
        /// </summary>
        public static bool IsDownLeding { get; set; } = false;
    }
}
