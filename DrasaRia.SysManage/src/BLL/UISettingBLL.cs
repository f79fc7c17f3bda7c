/*
 * Passes reading and saving of the interface settings straight through to the settings data-access
 * singleton, adding no logic of its own, and hands out a single lazily created instance of itself.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 界面参数设置（本机 UISetting.ini）
    /// </summary>
    public class UISettingBLL
    {
        private static UISettingBLL instance;

        private UISettingBLL() { }

        /// <summary>
        /// The instance is created on the first call, and every later call returns that same
        /// object.
        /// </summary>
        public static UISettingBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new UISettingBLL();
            }
            return instance;
        }

        public UISettingMaster GetUIParamSetting()
        {
            return UISettingDAL.GetInstance().GetUIParamSetting();
        }

        public bool SaveUIParamSetting(UISettingMaster model)
        {
            return UISettingDAL.GetInstance().SaveUIParamSetting(model);
        }
    }
}
