/*
 * Wraps device operations around DllAdapter calls: setting the device ID, activation and
 * deactivation, sign-in, setting the batch number, and settlement. Each method treats a return of
 * 0 as success and reports the outcome as a bool. A failure is logged together with the returned
 * code. No state is kept between calls.
 */
using DrasaRia.TLog;

namespace DrasaRia.Pay.LKLBLL
{
    public class LKLPayBLL
    {

        /// <summary>
        /// 配置设别设备号
        /// </summary>
        /// <param name="DeviceID">设备号</param>
        /// <returns></returns>
        public static bool SetDeviceID(string DeviceID)
        {

            // Only this method checks its argument before calling DllAdapter; a null or empty ID
            // is rejected without making the call.
            if (string.IsNullOrEmpty(DeviceID))
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉设置设备失败,设备ID为空"));
                return false;
            }

            var result = DllAdapter.SetDeviceId(DeviceID);

            if (result == 0)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉设置设备ID成功,设备ID:{0}", DeviceID));
                return true;
            }
            else
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉设置设备ID失败,设备ID:{0},错误码:{1}", DeviceID, result.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 激活设置
        /// </summary>
        /// <param name="ActiveCode"></param>
        /// <returns></returns>
        public static bool Active(string ActiveCode)
        {

            var result = DllAdapter.Active(ActiveCode);

            if (result == 0)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉激活激活码成功,激活码:{0}", ActiveCode));
                return true;
            }
            else
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉激活激活码失败,激活码:{0},错误码:{1}", ActiveCode, result.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 反激活
        /// </summary>
        /// <param name="ActiveCode"></param>
        /// <returns></returns>
        public static bool NoActive(string ActiveCode)
        {
            // ActiveCode is not passed to DeActive; it only appears in the log lines.
            var result = DllAdapter.DeActive();

            if (result == 0)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉反激活激活码成功,激活码:{0}", ActiveCode));
                return true;
            }
            else
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉反激活激活码失败,激活码:{0},错误码:{1}", ActiveCode, result.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 签到
        /// </summary>
        /// <returns></returns>
        public static bool SignIn()
        {
            // The code that RegisterLogin returns is only logged. The caller sees false for every
            // nonzero value and cannot tell which code it was.
            var result = DllAdapter.RegisterLogin();
            if (result == 0)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉签到成功"));
                return true;
            }
            else
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉签到失败,错误码:{0}", result.ToString()));
                return false;
            }
        }


        /// <summary>
        /// 配置批次号
        /// </summary>
        /// <param name="BatchNo"></param>
        /// <returns></returns>
        public static bool SetCurrentBatchNo(string BatchNo) 
        {
            // BatchNo is forwarded exactly as given, with no trimming or empty check.
            var result = DllAdapter.SetCurrentBatchNo(BatchNo);

            if (result == 0)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉设置批次号成功,批次号:{0}", BatchNo));
                return true;
            }
            else
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉设置批次号失败,批次号:{0},错误码:{1}", BatchNo, result.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 结算
        /// </summary>
        /// <returns></returns>
        public static bool TransCodeSettle()
        {
            // As with the other methods, any nonzero result counts as failure; only zero returns
            // true.
            var result = DllAdapter.TransCodeSettle();

            if (result == 0)
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉结算成功"));
                return true;
            }
            else
            {
                Log.SaveLogOnlinePay(string.Format("拉卡拉结算失败,错误码:{0}", result.ToString()));
                return false;
            }
        }
    }
}
