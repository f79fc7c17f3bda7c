/*
 * Returns item group lists by passing an optional WHERE fragment and parameters straight to
 * ItemGroupDAL.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 商品分类
    /// </summary>
    public class ItemGroupBLL
    {
        private static ItemGroupBLL instance;

        public static ItemGroupBLL getInstance()
        {
            if (instance == null)
            {
                instance = new ItemGroupBLL();
            }

            return instance;
        }

        /// <summary>
        /// 查询商品分类
        /// </summary>
        public List<ItemGroup> GetItemGroupList(string strWhere = null, params SQLiteParameter[] parameters)
        {

            // Both arguments are optional; calling with none passes a null fragment and an empty
            // parameter array.
            return dal.GetItemGroupList(strWhere, parameters);
        }
        /// <summary>
        /// Field initializers run before the constructor body, whatever their place in the class,
        /// so dal is ready before any call.
        /// </summary>
        private readonly ItemGroupDAL dal = new ItemGroupDAL();
        public ItemGroupBLL()
        { }
    }
}
