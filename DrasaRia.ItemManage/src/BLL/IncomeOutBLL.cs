/*
 * Business layer over IncomeOutDAL for income and expense vouchers. GetDataSetByInOut builds a
 * condition fragment and parameters from the search fields, then fetches the match count and one
 * page. It loads totals when a later page reaches the end of the matches, and runs the page
 * through Utils.SetCountRow before returning it as a list. Other methods forward to the DAL:
 * single lookups return the first match or null, and the list mappers return empty lists for empty
 * tables. DeleteByMultiId groups one delete command per id into a single ExecuteSqlTran call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.BLL
{
    public class IncomeOutBLL
    {
        private static IncomeOutBLL instance;
        private readonly IncomeOutDAL dal = new IncomeOutDAL();

        /// <summary>
        /// The constructor is private, so code outside the class obtains the object through
        /// GetInstance.
        /// </summary>
        private IncomeOutBLL()
        {
        }

        public static IncomeOutBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new IncomeOutBLL();
            }

            return instance;
        }

        /// <summary>
        /// The DAL's bool becomes IsSuccess; ErrorMessage and Data stay unset. Update below does
        /// the same.
        /// </summary>
        public ResultModel<ItemReturnData> Add(IncomeOutMaster model)
        {
            var result = new ResultModel<ItemReturnData>();
            bool b = dal.Add(model);
            result.IsSuccess = b;
            return result;
        }

        public ResultModel<List<IncomeOutMaster>> GetInComeOut(string id)
        {
            var result = new ResultModel<List<IncomeOutMaster>>()
            {
                Data = GetInstance().GetInComeOuts(id)
            };

            return result;
        }

        /// <summary>
        /// Maps the table returned by the DAL's GetInComeOut for this id; an empty table yields an
        /// empty list.
        /// </summary>
        public List<IncomeOutMaster> GetInComeOuts(string id)
        {
            DataSet get = dal.GetInComeOut(id);
            return DataTableToList(get.Tables[0]);
        }

        public ResultModel<ItemReturnData> Update(IncomeOutMaster model)
        {
            var result = new ResultModel<ItemReturnData>();
            bool b = dal.Update(model);
            result.IsSuccess = b;
            return result;
        }

        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }

        /// <summary>
        /// 获取收支凭证数据集合
        /// </summary>
        /// <param name="strKeyword">凭证号/收支金额</param>
        /// <param name="type">收支</param>
        /// <param name="cateType">类别名称</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">截止时间</param>
        /// <param name="pageSize">行数</param>
        /// <param name="pageIndex">页码</param>
        public ResultModel<List<IncomeOutMaster>> GetDataSetByInOut(string strKeyword, string type, string cateType,
            string startTime, string endTime, int pageSize, int pageIndex)
        {
            StringBuilder sbWhere = new StringBuilder();
            List<SQLiteParameter> parms = new List<SQLiteParameter>();

            // The two branches differ only in the keyword condition; every other filter is added
            // the same way in both.
            if (!string.IsNullOrEmpty(strKeyword))
            {
                if (!string.IsNullOrEmpty(strKeyword))
                {
                    // The keyword is matched as a substring of either the voucher number or the
                    // amount, so "12" also matches an amount of 120.
                    sbWhere.Append(" AND (InOutNo like @keyword or InOutAmt like @keyword) ");
                    parms.Add(new SQLiteParameter("@keyword", "%" + strKeyword + "%"));
                }

                //收支
                if (!string.IsNullOrEmpty(type) && type != "IO")
                {
                    // Type "IO" adds no type condition, the same as an empty type.
                    sbWhere.Append(" AND InOutType = @InOutType ");
                    parms.Add(new SQLiteParameter("@InOutType", type));
                }

                //收支类型
                if (!string.IsNullOrEmpty(cateType) && cateType != "全部")
                {
                    // The all-categories literal adds no category condition, the same as an empty
                    // value.
                    sbWhere.Append(" AND InOutCateName = @InOutCateName ");
                    parms.Add(new SQLiteParameter("@InOutCateName", cateType));
                }

                if (!string.IsNullOrEmpty(startTime))
                {
                    // Dates are compared as the strings given and are inclusive at both ends, so
                    // their text form must sort the same way as the stored InOutDate values.
                    sbWhere.Append(" AND InOutDate >= @startTime ");
                    parms.Add(new SQLiteParameter("@startTime", startTime));
                }

                if (!string.IsNullOrEmpty(endTime))
                {
                    sbWhere.Append(" AND InOutDate <= @endTime ");
                    parms.Add(new SQLiteParameter("@endTime", endTime));
                }
            }
            else
            {
                //收支
                if (!string.IsNullOrEmpty(type) && type != "IO")
                {
                    sbWhere.Append(" AND InOutType = @InOutType ");
                    parms.Add(new SQLiteParameter("@InOutType", type));
                }

                //收支类型
                if (!string.IsNullOrEmpty(cateType) && cateType != "全部")
                {
                    sbWhere.Append(" AND InOutCateName = @InOutCateName ");
                    parms.Add(new SQLiteParameter("@InOutCateName", cateType));
                }

                if (!string.IsNullOrEmpty(startTime))
                {
                    sbWhere.Append(" AND InOutDate >= @startTime ");
                    parms.Add(new SQLiteParameter("@startTime", startTime));
                }

                if (!string.IsNullOrEmpty(endTime))
                {
                    sbWhere.Append(" AND InOutDate <= @endTime ");
                    parms.Add(new SQLiteParameter("@endTime", endTime));
                }
            }

            ResultModel<List<IncomeOutMaster>> result = new ResultModel<List<IncomeOutMaster>>();
            // TTLCount counts every match, not just the requested page.
            result.TTLCount = GetRecordCount(sbWhere.ToString(), parms.ToArray());
            result.Data = GetInstance().GetListByPage(sbWhere.ToString(), parms.ToArray(), pageSize, pageIndex);
            DataTable dtTotal = null;
            // Totals are loaded only when the requested page reaches or passes the last match and
            // is not page 1. For example, pageSize 20, pageIndex 3 and 45 matches give 60 ≥ 45, so
            // totals are read. A single page at pageIndex 1 leaves dtTotal null.
            if (pageSize * pageIndex >= result.TTLCount && pageIndex > 1)
            {
                dtTotal = dal.GetInOutComeTotal(sbWhere.ToString(), parms.ToArray());
            }

            // The page is turned into a DataTable so SetCountRow can work on it, with InOutNo and
            // InOutAmt as the named columns. The list is then rebuilt from that same table, so
            // whatever SetCountRow changes there reaches the caller.
            DataTable dataSource = JsonFile<IncomeOutMaster>.ToDataTable(result.Data);
            Utils.SetCountRow(pageSize, pageIndex, result.TTLCount, dataSource, dtTotal, "InOutNo", new string[] { "InOutAmt" });

            result.Data = JsonFile<IncomeOutMaster>.DataTableToList(dataSource);

            return result;
        }

        /// <summary>
        /// 根据分页参数及条件查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<IncomeOutMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetInOutTableByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        public IncomeOutMaster GetModel(string Id)
        {
            // Looks up by Id and returns the first mapped row, or null when nothing matches.
            SQLiteParameter[] parameter = { new SQLiteParameter("@Id", DbType.String, 50) };
            parameter[0].Value = Id;

            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<IncomeOutMaster> listData = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                listData = dal.DataTableToList(ds.Tables[0]);
                if (listData != null && listData.Count > 0)
                {
                    return listData[0];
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
        /// <summary>
        /// 根据搜索关键字获取一个对象实体.
        /// </summary>
        /// <param name="strKeyword">编码或条码.</param>
        /// <returns>IncomeOutMaster实体类</returns>
        public IncomeOutMaster GetModelByKeyword(string strKeyword)
        {
            // Matches the keyword against ItemCode, or against non-deleted OtherCode entries in
            // POS_ItemMultiCode whose ItemId equals the record's Id. Returns the first match, or
            // null.
            SQLiteParameter[] parameter = { new SQLiteParameter("@ItemCode", DbType.String, 50) };
            parameter[0].Value = strKeyword;

            string strWhere = "AND (ItemCode=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )";
            List<IncomeOutMaster> listData = GetModelList(strWhere, parameter);
            if (listData != null && listData.Count > 0)
            {
                return listData[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 根据条码获取一个对象实体.
        /// </summary>
        /// <param name="strCode">条码.</param>
        /// <returns>IncomeOutMaster实体类</returns>
        public IncomeOutMaster GetModelByMultiCode(string strCode)
        {
            // Uses the same condition and behaves the same as GetModelByKeyword.
            SQLiteParameter[] parameter = { new SQLiteParameter("@ItemCode", DbType.String, 50) };
            parameter[0].Value = strCode;

            string strWhere = "AND (ItemCode=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )";
            List<IncomeOutMaster> listData = GetModelList(strWhere, parameter);
            if (listData != null && listData.Count > 0)
            {
                return listData[0];
            }
            else
            {
                return null;
            }
        }

        #region BasicMethod

        /// <summary>
        /// 获到List
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCounts(string strWhere, SQLiteParameter[] parameter)
        {
            // Makes the same DAL call as GetRecordCount further down.
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 通过条件获取头档List
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter">参数</param>
        /// <returns>List结果</returns>
        public List<IncomeOutMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // Passes the table to the DAL mapper without the null and empty checks in
            // DataTableToList.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 转换Datatable成List
        /// </summary>
        /// <param name="dt">源码Datatable</param>
        /// <returns>返回List</returns>
        public List<IncomeOutMaster> DataTableToList(DataTable dt)
        {
            List<IncomeOutMaster> modelList = new List<IncomeOutMaster>();
            // Returns an empty list, not null, for a null or empty table.
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }

            return modelList;
        }

        #endregion  BasicMethod
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 根据多个Id删除
        /// </summary>
        /// <param name="strIds">逗号隔开的条件.</param>
        /// <returns>返回bool.</returns>
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = false;
            // Null or empty input fails at once with a message, before any command is built.
            if (string.IsNullOrEmpty(strIds))
            {
                result.ErrorMessage = "参数为空.";
                return result;
            }

            List<DBSQLCommand> comList = new List<DBSQLCommand>();

            // Ids are split on commas and empty pieces are skipped, so "a,,b," yields two delete
            // commands. Surrounding spaces are not trimmed.
            string[] arrIds = strIds.Split(',');

            foreach (var item in arrIds)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    comList.Add(dal.DeleteCommand(item));
                }
            }

            // All delete commands go through one ExecuteSqlTran call, whose bool becomes
            // IsSuccess.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comList);

            return result;
        }
    }
}
