/*
 * Exposes add, update and a multi-package flag update for item copy records. Each call goes
 * straight to one shared ItemCopyDAL and returns the DBSQLCommand it gives back; nothing here runs
 * or checks that command.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.BLL
{
    public class ItemCopyBLL
    {
        private static ItemCopyBLL instance;
        private readonly ItemCopyDAL dal = new ItemCopyDAL();
        public ItemCopyBLL()
        { }

        /// <summary>
        /// Creates the shared instance on the first call and reuses it after that. The constructor
        /// is public, so callers can also create separate instances outside this one.
        /// </summary>
        public static ItemCopyBLL getInstance()
        {
            if (instance == null)
            {
                instance = new ItemCopyBLL();
            }
            return instance;
        }

        /// <summary>
        ///  增加一条数据
        /// </summary>
        public DBSQLCommand Add(ItemCopyMaster model)
        {
            return dal.Add(model);
        }

        public DBSQLCommand Update(ItemCopyMaster model)
        {
            return dal.Update(model);
        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand UpdateIsMultiPackage(string Id)
        {
            return dal.UpdateIsMultiPackage(Id);
        }
    }
}
