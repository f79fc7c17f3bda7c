/*
 * Holds one shared, lazily created instance that passes a SalesPromMaster to SalesPromDAL.Add. It
 * returns the DBSQLCommand the DAL builds, leaving the caller to run it alongside other commands.
 */
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.DAL;
using DrasaRia.Common;


namespace DrasaRia.ItemManage.BLL
{
    public class SalesPromBLL
    {
        private static SalesPromBLL instance;

        private readonly SalesPromDAL dal = new SalesPromDAL();
        private SalesPromBLL()
        { }
        /// <summary>
        /// 获得SalesPromBLL类单例
        /// </summary>
        public static SalesPromBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SalesPromBLL();
            }
            return instance;

        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(SalesPromMaster model)
        {
            // Pass-through; the returned command is not run by this class.
            return dal.Add(model);
        }
    }
}
