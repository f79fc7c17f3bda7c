/*
 * Searches stock adjustment documents page by page, filtered by document number, a day range and
 * adjustment type, and forwards add, update, delete, approve and status calls to one StockAdjHDAL.
 * GetResultMoudle builds one WHERE fragment and one parameter list, and uses that same pair for
 * the record count, the page query and, on the last page of a multi-page result, the totals query.
 * The page is converted to a DataTable so SetCountRow can append summary rows, then converted back
 * to entities. Any rows whose DocNo matches a summary label are tagged before the list is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.TData;
using System.Data;
using System.Data.SQLite;
using DrasaRia.Common;

namespace DrasaRia.StockManage.BLL
{
    public class StockAdjHBLL
    {
        /// <summary>
        /// Created lazily on the first GetInstance call and returned on every later call; the
        /// public constructor still lets callers create separate instances, each with its own DAL.
        /// </summary>
        private static StockAdjHBLL instance = null;

        private readonly DAL.StockAdjHDAL dal = new DAL.StockAdjHDAL();
        public StockAdjHBLL() { }

        public static StockAdjHBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StockAdjHBLL();
            }
            return instance;
        }

        /// <summary>
        /// 检索库存调整单
        /// </summary>
        /// <param name="docNo"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="adjTypeId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<Entity.StockAdjHMaster>> GetResultMoudle(string docNo, DateTime startTime, DateTime endTime, string adjTypeId, int pageSize, int pageIndex)
        {
            // Both free-text inputs pass through ReplaceSQLiteCharacters first. docNo is then
            // wrapped in % wildcards for a substring match, and the LIKE clause declares ^ as its
            // escape character.
            docNo = Utils.ReplaceSQLiteCharacters(docNo);
            adjTypeId = Utils.ReplaceSQLiteCharacters(adjTypeId);
            string strWhere = string.Empty;
            List<SQLiteParameter> spList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(docNo))
            {
                strWhere = " and ( docNo like @docNo ESCAPE '^' ) ";
                spList.Add(new SQLiteParameter("@docNo", "%" + docNo + "%"));

            }

            // The date bounds are always applied. They are compared per day, because
            // Date(CreatedTime) is matched against yyyy-MM-dd strings, so the time of day in
            // startTime and endTime is ignored and both ends are inclusive.
            strWhere += " and Date(CreatedTime) >= @startTime ";
            spList.Add(new SQLiteParameter("@startTime", startTime.ToString("yyyy-MM-dd")));
            strWhere += " and Date(CreatedTime) <= @endTime ";
            spList.Add(new SQLiteParameter("@endTime", endTime.ToString("yyyy-MM-dd")));

            // An empty id or "0" means no type filter.
            if (!string.IsNullOrEmpty(adjTypeId) && adjTypeId != "0")
            {
                strWhere += " and StockAdjTypeId = @adjTypeId ";
                spList.Add(new SQLiteParameter("@adjTypeId", adjTypeId));
            }


            ResultModel<List<Entity.StockAdjHMaster>> result = new ResultModel<List<Entity.StockAdjHMaster>>();
            // The count, the page and the totals all use the same fragment and parameters, so they
            // describe one result set.
            result.TTLCount = GetRecordCount(strWhere, spList.ToArray());
            result.Data = GetInstance().GetListByPage(strWhere, spList.ToArray(), pageSize, pageIndex);


            #region 统计列
            DataTable dtTotal = null;
            // With pageSize 20 and 45 matching rows, page 3 gives 60 >= 45 and loads the totals;
            // page 2 gives 40 and does not. A single-page result never does, because pageIndex
            // must be greater than 1.
            if (pageSize * pageIndex >= result.TTLCount && pageIndex > 1)//当取得多页数据时并且有等于情况（即为最后一条数据时），要加上总计列
            {
                dtTotal = dal.GetAdjHTotal(strWhere.ToString(), spList.ToArray());
            }


            // The page becomes a DataTable so SetCountRow can add summary rows labelled in DocNo,
            // with TTLLossAmt as the total column; the table is mapped back to entities
            // afterwards.
            DataTable dt = Common.JsonFile<Entity.StockAdjHMaster>.ToDataTable(result.Data);
            Common.Utils.SetCountRow(pageSize, pageIndex, result.TTLCount, dt, dtTotal, "DocNo", new string[] { "TTLLossAmt" });
            #endregion
            if (dt.Rows.Count > 0)//总计行，绘制成绿色，调整区域的背景色要更改
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["DocNo"].ToString() == "总计:" || dt.Rows[i]["DocNo"].ToString() == "当前页总计:")
                    {
                        // Status 3 tags these summary rows, so consumers of the returned entity
                        // list can tell them apart from real documents.
                        dt.Rows[i]["Status"] = 3;
                    }
                }
            }
            result.Data = JsonFile<Entity.StockAdjHMaster>.DataTableToList(dt);
            return result;
        }

        /// <summary>
        /// 添加库存调整单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(Entity.StockAdjHMaster model)
        {
            DBSQLCommand cmd = dal.Add(model);
            return cmd;
        }

        public DBSQLCommand Update(Entity.StockAdjHMaster model)
        {
            DBSQLCommand cmd = dal.Update(model);
            return cmd;
        }

        /// <summary>
        /// 删除一条库存调整单据和调整商品明细数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DBSQLCommand Delete(string id)
        {
            DBSQLCommand cmd = dal.Delete(id);
            return cmd;
        }

        /// <summary>
        /// 检验调整类型单据是否已被调整使用
        /// </summary>
        /// <param name="stockAdjId">调整类型ID</param>
        /// <returns>已使用，返回true,否则返回false</returns>
        public bool IsStockAdjUsed(string stockAdjId)
        {
            SQLiteParameter[] parameter ={
                                      new SQLiteParameter("@StockAdjTypeId",DbType.String,50)
                                      };
            parameter[0].Value = stockAdjId;
            // Returns true as soon as one adjustment document references the given type id.
            if (dal.GetRecordCount(" AND StockAdjTypeId=@StockAdjTypeId ", parameter) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public DataSet GetList(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        public int GetRecordCount(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Entity.StockAdjHMaster> GetModelList(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter)
        {
            // Unlike DataTableToList, this passes the first table straight to the DAL mapper
            // without checking for null or empty.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        public List<Entity.StockAdjHMaster> GetListByPage(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }


        /// <summary>
        /// 将数据集全部转化为模型
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<Entity.StockAdjHMaster> DataTableToList(DataTable dt)
        {
            // A null or row-less table yields an empty list without calling the DAL, so an empty
            // page never comes back as null.
            List<Entity.StockAdjHMaster> modelList = new List<Entity.StockAdjHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

        /// <summary>
        /// 审核
        /// </summary>
        public DBSQLCommand Aprroved(string id, DateTime AprrovedTime, string AprrovedBy, string status, string AprroverByName)
        {
            return dal.Aprroved(id, AprrovedTime, AprrovedBy, status, AprroverByName);
        }

        /// <summary>
        /// 单据状态 0-拟定 1-审核
        /// </summary>
        public int GetStatus(string id)
        {
            return dal.GetStatus(id);
        }

    }
}
