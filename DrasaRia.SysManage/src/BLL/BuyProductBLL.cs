/*
 * Keeps the stored list of purchased products in step with a supplied list. GetModelListByAll
 * reads every row through BuyProductDAL. SaveLoginBuyProduct replaces the stored set in one batch
 * of commands. Callers reach both through the single object returned by GetInstance.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System.Collections.Generic;

namespace DrasaRia.SysManage.BLL
{
    public class BuyProductBLL
    {
        private readonly BuyProductDAL dal = new BuyProductDAL();
        private static BuyProductBLL instance;
        private BuyProductBLL()
        {
        }

        /// <summary>
        /// Creates the object on the first call and returns that same object on every later call.
        /// </summary>
        public static BuyProductBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new BuyProductBLL();
            }
            return instance;
        }

        /// <summary>
        ///获取我的购买商品列表
        /// </summary>
        /// <returns></returns>
        public List<BuyProductMaster> GetModelListByAll()
        {
            System.Data.DataSet ds = dal.GetList(string.Empty);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 保存登录接口的我的购买商品列表
        /// </summary>
        /// <param name="lst"></param>
        public void SaveLoginBuyProduct(List<BuyProductMaster> lst)
        {
            // A null or empty list returns before any command is built, so the stored rows stay as
            // they are.
            if (lst != null && lst.Count > 0)
            {
                // The delete-all command goes first, so the inserts that follow rebuild the set
                // from scratch; for example, 3 models give 4 commands.
                List<DBSQLCommand> list = new List<DBSQLCommand>();
                //先删除所有的
                list.Add(dal.DeleteAllCommand());
                foreach (BuyProductMaster model in lst)
                {
                    //新增所有的
                    list.Add(dal.AddDBSQLCommand(model));
                }
                // All commands go to ExecuteSqlTran in one call, in list order.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            }
        }
    }
}
