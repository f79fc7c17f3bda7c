/*
 * Manages item image records through one ItemimageDAL. Writes return the DAL's DBSQLCommand,
 * GetItemImag asks the DAL for a count, and ImageDownload fetches records changed since a given
 * time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.BLL
{
    public class ItemimageBLL
    {
        private static ItemimageBLL instance;
        private readonly ItemimageDAL dal = new ItemimageDAL();
        private ItemimageBLL()
        {
        }

        public static ItemimageBLL getInstance()
        {
            if (instance == null)
            {
                instance = new ItemimageBLL();
            }
            return instance;
        }

        /// <summary>
        ///  增加一条数据
        /// </summary>
        public DBSQLCommand Add(ItemimageMaster model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(ItemimageMaster model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public DBSQLCommand Delete(string ItemID)
        {
            return dal.Delete(ItemID);
        }

        /// <summary>
        /// 获取数量
        /// </summary>
        /// <returns></returns>
        public int GetItemImag(string ItemID)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            // Without an ItemID the fragment stays empty and the parameters stay null, so the DAL
            // counts over all image records.
            if (!string.IsNullOrEmpty(ItemID))
            {
                strWhere = " and ItemID=@ItemID";
                parameters = new[]
                {
                    new SQLiteParameter("@ItemID", DbType.String, 50)
                };
                parameters[0].Value = ItemID;
            }
            return dal.GetItemImag(strWhere, parameters);
        }

        /// <summary>
        /// 根据更新时间下载刷新数据
        /// </summary>
        /// <param name="DownloadTime"></param>
        /// <returns></returns>
        public List<ItemimageMaster> ImageDownload(string DownloadTime)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            // An empty DownloadTime adds no filter, so every image record is returned. Otherwise
            // the text is parsed with Convert.ToDateTime, which throws FormatException on text it
            // cannot parse.
            if (!string.IsNullOrEmpty(DownloadTime))
            {
                var downTime = Convert.ToDateTime(DownloadTime);
                // A record is picked up if it was created, or last updated, at or after the bound
                // time.
                strWhere = " and (CreatedTime>=@DownloadTime OR LastUpdateTime>=@DownloadTime)";
                parameters = new[]
                {
                    new SQLiteParameter("@DownloadTime", DbType.DateTime)
                };
                // The bound time is five minutes earlier than the one given, so a time of 10:00
                // fetches records changed from 9:55 on. Records stamped just before the given time
                // are therefore fetched again.
                parameters[0].Value = downTime.AddMinutes(-5);
            }

            DataSet ds = dal.GetList(strWhere, parameters);
            return dal.DataTableToList(ds.Tables[0]);
        }
    }
}
