/*
 * Loads and saves the secondary-screen configuration by handing each call to the object from
 * SecondaryScreenDAL.GetInstance(). No validation happens here: the model given to
 * SaveSecondaryScreen reaches the DAL as given, and its bool comes back unchanged.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.BLL
{
    public class SecondaryScreenBLL
    {
        private readonly SecondaryScreenDAL dal = SecondaryScreenDAL.GetInstance();
        private static SecondaryScreenBLL instance;

        private SecondaryScreenBLL()
        {
        }

        public static SecondaryScreenBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SecondaryScreenBLL();
            }
            return instance;
        }

        /// <summary>
        /// 副屏配置信息
        /// </summary>
        /// <returns></returns>
        public SecondaryScreenMaster GetSecondaryScreenModel()
        {
            return dal.GetSecondaryScreenModel();
        }

        /// <summary>
        /// 保存副屏配置信息
        /// </summary>
        /// <param name="ssm"></param>
        /// <returns></returns>
        public bool SaveSecondaryScreen(SecondaryScreenMaster ssm)
        {
            return dal.SaveSecondaryScreen(ssm);
        }
    }
}
