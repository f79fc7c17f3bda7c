/*
 * Reads time-based pricing data through TimeruleDAL: rules, grades, stages, time slots and
 * programmes. Each method passes a WHERE fragment and paging values with no parameters, takes the
 * first table of the returned DataSet and converts it with the matching DAL converter. A single
 * lazily created instance holds the DAL.
 */
using System.Collections.Generic;
using DrasaRia.ItemManage.DAL;
using DrasaRia.API;
using DrasaRia.ItemManage.Entity;
using System.Data.SQLite;
using System.Data;
using DrasaRia.TData;
using Newtonsoft.Json.Linq;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.ResultModel;
using DrasaRia.TLog;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 按时计价信息
    /// </summary>
    public class TimeruleBLL
    {
        private static TimeruleBLL instance;
        private readonly TimeruleDAL dal = new TimeruleDAL();

        private TimeruleBLL() { }

        /// <summary>
        /// 生成单例
        /// </summary>
        public static TimeruleBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new TimeruleBLL();
            }
            return instance;
        }


        /// <summary>
        /// 根据条件查询
        /// </summary>
        public List<TimeruleMaster> GetList(string strWhere, int pageSize, int pageIndex)
        {
            // strWhere is used with null parameters, so it must contain literal values. Only
            // Tables[0] is converted.
            DataSet ds = dal.GetList(strWhere, null, pageSize, pageIndex);

            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        public List<TimerulegradeMaster> GetTimeruleGradeList(string strWhere, int pageSize, int pageIndex)
        {
            // Grade rows use DataTableGradeToList; each query here has its own converter for its
            // table shape.
            DataSet ds = dal.GetTimeruleGradeList(strWhere, null, pageSize, pageIndex);

            return dal.DataTableGradeToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        public List<TimerulestageMaster> GetTimeruleStageList(string strWhere, int pageSize, int pageIndex)
        {
            // Stage rows follow the same pattern with DataTableStageToList.
            DataSet ds = dal.GetTimeruleStageList(strWhere, null, pageSize, pageIndex);

            return dal.DataTableStageToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        public List<TimeruletimeMaster> GetTimeruleTimeList(string strWhere, int pageSize, int pageIndex)
        {
            // Time-slot rows follow the same pattern with DataTableTimeToList.
            DataSet ds = dal.GetTimeruleTimeList(strWhere, null, pageSize, pageIndex);

            return dal.DataTableTimeToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        public List<TimeprogrameMaster> GetTimeProgrammeList(string strWhere, int pageSize, int pageIndex)
        {
            // Programme rows follow the same pattern with DataTableTimeProgrameToList.
            DataSet ds = dal.GetTimeProgrammeList(strWhere, null, pageSize, pageIndex);

            return dal.DataTableTimeProgrameToList(ds.Tables[0]);
        }
    }
}
