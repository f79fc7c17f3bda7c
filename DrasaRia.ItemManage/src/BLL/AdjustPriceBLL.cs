/*
 * Serves as the business-layer entry point for price-adjustment records (AdjustPriceHMaster),
 * passing most calls straight through to one AdjustPriceDAL. Write operations return DBSQLCommand
 * objects that carry SQL text and parameters without running them, while reads return DataSets or
 * mapped lists. GetResultMoudle builds an optional filter fragment with bound parameters from the
 * search inputs. It uses that fragment twice, once for the total count and once for the requested
 * page, and packs both into a ResultModel. Callers obtain the object only through GetInstance,
 * because the constructor is private.
 */
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.ItemManage.BLL
{
    public class AdjustPriceBLL
    {
        #region  初始化数据
        /// <summary>
        /// Shared instance, created by GetInstance on its first call and returned unchanged on
        /// every later call.
        /// </summary>
        private static AdjustPriceBLL instance = null;

        private readonly AdjustPriceDAL dal = new AdjustPriceDAL();
        private readonly AdjustPriceDAL idal = new AdjustPriceDAL();
        private AdjustPriceBLL()
        { }



        public static AdjustPriceBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new AdjustPriceBLL();
            }

            return instance;
        }
        #endregion

        #region  获取新增检索语句
        /// <summary>
        /// 获取新增检索语句
        /// </summary>
        /// <param name="model">调价单模板</param>
        /// <returns></returns>
        public DBSQLCommand Add(AdjustPriceHMaster model)
        {
            // Builds the insert command and hands it back without executing it, so the caller
            // decides when and with what else it runs.
            return dal.Add(model);
        }
        #endregion

        #region  获取编辑检索语句
        /// <summary>
        /// 获取编辑检索语句
        /// </summary>
        /// <param name="model">调价单模板</param>
        /// <returns></returns>
        public DBSQLCommand Update(AdjustPriceHMaster model)
        {
            return dal.Update(model);
        }
        #endregion

        #region  获取删除检索语句
        /// <summary>
        /// 获取删除检索语句
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }
        #endregion

        #region  根据Id获取一条数据实体
        /// <summary>
        /// 根据Id获取一条数据实体
        /// </summary>
        /// <returns></returns>
        public AdjustPriceHMaster GetModel(string Id)
        {
            SQLiteParameter[] parameters ={
			      new SQLiteParameter("@Id",DbType.String,50),
			};
            parameters[0].Value = Id;

            // The fragment starts with AND so it can follow the WHERE clause the DAL builds, and
            // Id is bound as a parameter rather than pasted into the text.
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);

            List<AdjustPriceHMaster> irm = null;

            // Returns null when there is no DataSet, no table or no rows, and otherwise the first
            // mapped model, so several rows sharing one Id yield only the first.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                irm = dal.DataTableToList(ds.Tables[0]);
                if (irm != null && irm.Count > 0)
                {
                    return irm[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region  根据查询条件获取数据列表
        /// <summary>
        /// 根据查询条件获取数据列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);

        }
        #endregion

        #region  根据查询条件,返回记录数
        /// <summary>
        /// 根据查询条件,返回记录数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }


        #endregion


        #region  根据查询条件获取数据列表
        /// <summary>
        /// 根据查询条件获取数据列表
        /// </summary>
        /// <returns></returns>
        public List<AdjustPriceHMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);

            // Unlike GetListByPage, this sends the table straight to the DAL mapper without the
            // empty-table guard in DataTableToList below.
            return dal.DataTableToList(ds.Tables[0]);

        }
        #endregion


        #region  根据查询条件获取分页数据列表
        /// <summary>
        /// 根据查询条件获取分页数据列表
        /// </summary>
        /// <returns></returns>
        public List<AdjustPriceHMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through the local DataTableToList, which gives an empty list rather than
            // calling the mapper when the page has no rows.
            return DataTableToList(ds.Tables[0]);
        }
        #endregion

        #region  将DataTable转换为List<调价单>
        /// <summary>
        /// 将DataTable转换为List<调价单>
        /// </summary>
        public List<AdjustPriceHMaster> DataTableToList(DataTable dt)
        {
            // Starts as an empty list so callers get a non-null result even for a null or row-less
            // table.
            List<AdjustPriceHMaster> ml = new List<AdjustPriceHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                ml = dal.DataTableToList(dt);
            }
            return ml;
        }
        #endregion

        #region  返回结果单
        /// <summary>
        /// 得到列表集合
        /// </summary>
        /// <param name="nameOrCode">单号或Id关键字</param>
        /// <param name="AdjPType">调价类型</param>
        /// <param name="sdate">开始日期</param>
        /// <param name="edate">结束日期</param>
        /// <returns></returns>
        public ResultModel<List<AdjustPriceHMaster>> GetResultMoudle(string nameOrCode, string AdjPType, string sdate,
            string edate, int pageSize, int pageIndex)
        {
            // Starts empty and each filter below appends its own AND clause, so with no inputs the
            // count and the page cover every row the DAL's base query admits.
            string where = string.Empty;

            // Both text filters pass through ReplaceSQLiteCharacters before use, while the date
            // strings are bound as given.
            nameOrCode = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(nameOrCode);
            AdjPType = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(AdjPType);

            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // The value is wrapped in %, so entering A12 matches any AdjPNo or Id containing A12,
            // and ESCAPE '^' makes a ^ in the value mark the next % or _ as literal.
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                where = " and (AdjPNo like @nameOrCode ESCAPE '^' OR Id like @nameOrCode ESCAPE '^')  ";
                parameters.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));
            }

            if (!string.IsNullOrEmpty(AdjPType))
            {
                where += " and (AdjPType=@AdjPType) ";
                parameters.Add(new SQLiteParameter("@AdjPType", AdjPType));
            }

            // The range is added only when sdate is set, and edate is then bound as given, so both
            // bounds must be supplied together. Date() reduces AdjPDate to its day part, which
            // makes both ends inclusive.
            if (!string.IsNullOrEmpty(sdate))
            {
                where += "  AND ((Date(AdjPDate)>=@sdate AND Date(AdjPDate)<=@edate))";
                parameters.Add(new SQLiteParameter("@sdate", sdate));
                parameters.Add(new SQLiteParameter("@edate", edate));
            }

            // The same where text and parameter values drive both queries, so TTLCount describes
            // the whole filtered set while Data holds only one page of it.
            ResultModel<List<AdjustPriceHMaster>> resultModel = new ResultModel<List<AdjustPriceHMaster>>()
            {
                TTLCount = GetRecordCount(where, parameters.ToArray()),
                Data = GetInstance().GetListByPage(where, parameters.ToArray(), pageSize, pageIndex)
            };

            return resultModel;
        }

        #endregion


        #region  审核调价获取检索语句
        /// <summary>
        /// 审核调价获取检索语句
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand Take(AdjustPriceHMaster model)
        {
            return dal.Take(model);
        }
        #endregion


        #region  根据Id获取编辑值内容
        /// <summary>
        /// 根据Id获取编辑值内容
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand UpdatePrice(string Id, string field, string fieldValue, string LastUpdateTime)
        {
            return dal.UpdatePrice(Id, field, fieldValue, LastUpdateTime);
        }
        #endregion


        #region  根据调价单Id删除
        /// <summary>
        /// 根据调价单Id删除
        /// </summary>
        /// <returns></returns>
        public bool AdjustDelete(string AdjPId)
        {
            return dal.AdjustDelete(AdjPId);
        }
        #endregion

    }
}
