/*
 * Carries a display's hardware settings together with one string value; it holds data only and has
 * no methods.
 */
using DrasaRia.SysManage.Entity;

namespace DrasaRia.Device.LED
{
    public class LedClassMaster
    {
        /// <summary>
        /// 获得显示屏配置类
        /// </summary>
        public HardwareSettingMaster HardConfig { get; set; }

        /// <summary>
        /// 用于触发自动断电
        /// </summary>
        public string PostTest { get; set; }

    }

}
