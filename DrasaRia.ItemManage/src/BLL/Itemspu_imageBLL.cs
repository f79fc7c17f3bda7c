/*
 * Builds insert and update commands for item SPU image rows and queries them by SpuId through
 * Itemspu_imageDAL. Add and Update return DBSQLCommand objects that the caller must run. A single
 * lazily created instance holds the DAL.
 */
using System;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;


namespace DrasaRia.ItemManage.BLL
{
	/// <summary>
	/// Itemspu_image
	/// </summary>
	public class Itemspu_imageBLL
	{
        private static Itemspu_imageBLL instance;
        private readonly  Itemspu_imageDAL dal = new  Itemspu_imageDAL();

        private Itemspu_imageBLL() { }

        public static Itemspu_imageBLL getInstance()
        {
            if (instance == null)
            {
                instance = new Itemspu_imageBLL();
            }

            return instance;
        }

		/// <summary>
        /// 增加一条数据
		/// </summary>
		public DBSQLCommand Add(Itemspu_imageMaster model)
		{
			// The insert is only built here; nothing reaches the database until the caller runs
			// the returned command.
			return dal.Add(model);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Update(Itemspu_imageMaster model)
        {
            return dal.Update(model);
        }

        public int GetItemImag(string spuId)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            // An empty spuId adds no filter, so the DAL query runs unfiltered. Otherwise the id is
            // bound as a 50-character string parameter.
            if (!string.IsNullOrEmpty(spuId))
            {
                strWhere = " and SpuId=@spuId";
                parameter = new SQLiteParameter[] { 
                     new SQLiteParameter("@spuId", DbType.String,50) };
                 parameter[0].Value = spuId; 
            }


            // The DAL's integer is returned unchanged.
            return dal.GetItemSpuImag(strWhere, parameter);
        }

    }
}
