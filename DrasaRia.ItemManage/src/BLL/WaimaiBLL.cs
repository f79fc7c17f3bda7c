/*
 * Finds the item records whose ItemCode matches the barCode of each WaimaiDetailMaster line by
 * building an IN filter and passing it to ItemBLL.
 */
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.ItemManage.BLL
{
    public class WaimaiBLL
    {
        private static WaimaiBLL instance;
        private WaimaiBLL() { }
        public static WaimaiBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new WaimaiBLL();
            }
            return instance;
        }

        public List<ItemMaster> GetWmSalesModel(List<DrasaRia.ItemManage.Entity.WaimaiDetailMaster> lstWaimaiDetail)
        {
            // Null or empty input returns null rather than an empty list.
            if (lstWaimaiDetail == null || lstWaimaiDetail.Count <= 0)
            {
                return null;
            }
            string strCode = string.Empty;
            foreach (var item in lstWaimaiDetail)
            {
                // Each barcode is quoted with its single quotes doubled, and a null barcode
                // becomes ''. For barcodes A1 and O'K, the filter is AND ItemCode in ('A1','O''K')
                // once the trailing comma is trimmed.
                strCode = strCode + string.Format("'{0}',", (item.barCode ?? string.Empty).Replace("'", "''"));
            }
            string itemcodes = string.Format(" AND ItemCode in ({0})", strCode.Trim(new char[] { ',' }));
            List<ItemMaster> itemlst = ItemBLL.getInstance().GetModelList(itemcodes, null);
            return itemlst;
        }
    }
}
