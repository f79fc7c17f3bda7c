/*
 * Passes main-screen configuration reads and saves straight to MainScreenDAL and adds no checks of
 * its own. The DAL comes from MainScreenDAL.GetInstance() rather than being constructed here.
 * Callers reach this class through its lazily created GetInstance object.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.BLL
{
    public class MainScreenBLL
    {
        private readonly MainScreenDAL dal = MainScreenDAL.GetInstance();
        private static MainScreenBLL instance;

        private MainScreenBLL()
        {
        }

        public static MainScreenBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new MainScreenBLL();
            }
            return instance;
        }

        /// <summary>
        /// 主屏配置信息
        /// </summary>
        /// <returns></returns>
        public MainScreenMaster GetMainScreenModel()
        {
            return dal.GetMainScreenModel();
        }

        /// <summary>
        /// 保存主屏配置信息
        /// </summary>
        /// <param name="ssm"></param>
        /// <returns></returns>
        public bool SaveMainScreen(MainScreenMaster ssm)
        {
            // Returns the DAL's bool unchanged.
            return dal.SaveMainScreen(ssm);
        }
    }
}
