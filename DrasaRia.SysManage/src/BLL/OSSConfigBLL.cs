/*
 * Forwards OSS configuration adds and single-record reads to an OSSConfigDAL held by the lazily
 * created single instance. The DAL's results come back unchanged.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.BLL
{
    public class OSSConfigBLL
    {
        private readonly OSSConfigDAL dal = new OSSConfigDAL();
        private static OSSConfigBLL instance;
        private OSSConfigBLL()
        {
        }
        public static OSSConfigBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new OSSConfigBLL();
            }
            return instance;
        }
        public bool Add(OSSConfigMaster model)
        {
            return dal.Add(model);
        }
        public OSSConfigMaster GetModelByOne()
        {
            return dal.GetModelByOne();
        }
    }
}
