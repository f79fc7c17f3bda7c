/*
 * Reads and changes multi-code records for items through one ItemMultiCodeDAL. Writes return the
 * DAL's DBSQLCommand unchanged. Reads ask the DAL for a DataSet, optionally narrowed by an SQL
 * fragment with bound parameters, and turn its first table into ItemMultiCodeMaster objects with
 * the DAL's converter. Each read takes Tables[0] without a check, so the DAL must return a DataSet
 * with at least one table.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Data;

namespace DrasaRia.ItemManage.BLL
{
    public class ItemMultiCodeBLL
    {
        private static ItemMultiCodeBLL instance;
        private readonly ItemMultiCodeDAL dal = new ItemMultiCodeDAL();
        private ItemMultiCodeBLL()
        { }

        public static ItemMultiCodeBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new ItemMultiCodeBLL();
            }
            return instance;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(ItemMultiCodeMaster model)
        {
            return dal.Add(model);
        }

        public DBSQLCommand Update(ItemMultiCodeMaster model)
        {
            return dal.Update(model);
        }

        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }


        /// <summary>
        /// 获取明细码数据列表
        /// </summary>
        /// <returns></returns>
        public List<ItemMultiCodeMaster> GetAllItemMultiCode()
        {
            // An empty fragment and a null parameter array ask the DAL for its unfiltered list.
            DataSet ds = dal.GetList(string.Empty, null);
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 通过商品id获取明细码数据列表
        /// </summary>
        /// <returns></returns>
        public List<ItemMultiCodeMaster> ItemMultiCode(string ItemId)
        {
            // The item id is bound as a 50-character string parameter rather than joined into the
            // SQL text. The parameter is named @Id, but the fragment compares it to the ItemId
            // column.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Id", DbType.String, 50)
            };
            parameters[0].Value = ItemId;
            DataSet ds = dal.GetList(" AND ItemId=@Id",parameters);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取明细码数据列表
        /// </summary>
        /// <returns></returns>
        public List<ItemMultiCodeMaster> GetItemMultiCode(string ItemCode)
        {
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@ItemCode", DbType.String, 50)
            };
            parameters[0].Value = ItemCode;
            // Compares the given code with the OtherCode column, not an ItemCode column, and
            // matches only equal values.
            DataSet ds = dal.GetList(" AND OtherCode=@ItemCode",parameters);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 删除明细码
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public DBSQLCommand DeleteS(string ItemId)
        {
            return dal.DeleteS(ItemId);
        }
    }
}
