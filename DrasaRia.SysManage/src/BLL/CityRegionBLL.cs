/*
 * Reads city and region records level by level, keyed by parent id. GetModelListByProvince asks
 * for the children of "CN". GetModelListByParam builds a parameterized filter for any parent.
 * GetModelList runs that filter through CityRegionDAL and maps the first table of the result to
 * entities.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.BLL
{
    public class CityRegionBLL
    {
        private readonly CityRegionDAL dal = new CityRegionDAL();
        private static CityRegionBLL instance;
        private CityRegionBLL()
        {
        }
        public static CityRegionBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new CityRegionBLL();
            }
            return instance;
        }

        /// <summary>
        /// 获取省信息
        /// </summary>
        /// <returns></returns>
        public List<CityRegionMaster> GetModelListByProvince()
        {
            return GetModelListByParam("CN");
        }


        /// <summary>
        /// 获取下级区域集合
        /// </summary>
        /// <param name="strParam">上级区域编号</param>
        public List<CityRegionMaster> GetModelListByParam(string strParam)
        {
            // The fragment starts with "and" so it can follow the DAL's existing condition. It
            // carries its own ORDER BY, so nothing can be appended after it.
            string strWhere = string.Format(" and Parent_Id=@Parent_Id  order by city_no ");

            // The parent id is bound as @Parent_Id rather than formatted into the SQL text.
            SQLiteParameter[] parameters =  {
					new SQLiteParameter("@Parent_Id", strParam)					
			};
            return GetModelList(strWhere, parameters);
        }


        /// <summary>
        /// 获取区域集合
        /// </summary>
        /// <param name="strWhere">条件,用于AND XXX=@XXX 相连</param>
        private List<CityRegionMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            System.Data.DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
    }
}
