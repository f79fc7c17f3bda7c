/*
 * Manages stock adjustment types: paged search by code or name, validation before insert and
 * update, duplicate-name checks, single and batch deletion, lookup by id and a four-digit code
 * from the DAL. All data access goes through the one StockAdjTypeDAL held by the shared instance
 * from GetInstance. Add and Update run Vertify first and reach the DAL only when it returns an
 * empty message. DeleteByMultiId instead collects one delete command per id and hands them to
 * ExecuteSqlTran together.
 */
using System;
using System.Collections.Generic;
using DrasaRia.TData;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.StockManage.BLL
{
    public class StockAdjTypeBLL
    {
        private static StockAdjTypeBLL instance = null;
        private readonly DAL.StockAdjTypeDAL dal = new DAL.StockAdjTypeDAL();

        #region SingleTon
        /// <summary>
        /// The private constructor makes GetInstance, which creates the instance on first use, the
        /// only way to get one.
        /// </summary>
        private StockAdjTypeBLL() { }
        public static StockAdjTypeBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StockAdjTypeBLL();
            }
            return instance;
        }
        #endregion SingleTon

        #region GetMaxCode
        /// <summary>
        /// 获得调整类型单的最大Code
        /// </summary>
        public string GetMaxCode()
        {
            // The DAL value is left-padded with zeros to four characters, so 7 becomes "0007". A
            // value of five or more digits, such as 12345, is returned unchanged, because PadLeft
            // never truncates.
            return dal.GetMaxCode().ToString().PadLeft(4, '0');
        }
        #endregion GetMaxCode

        #region GetResultMoudle

        /// <summary>
        /// 检索调整类型
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<Entity.StockAdjTypeMaster>> GetResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            // When nameOrCode is empty, no WHERE fragment is built and parameter stays null, so
            // the count and page calls receive a null array.
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // One parameter serves both LIKE conditions, matching the text anywhere in either
                // the code or the name.
                strWhere = " and (AdjTypeCode like @nameOrCode ESCAPE '^'  or AdjTypeName like @nameOrCode ESCAPE '^') ";
                parameter = new SQLiteParameter[] {
                                      new SQLiteParameter("@nameOrCode",System.Data.DbType.String,30)
                                      };
                parameter[0].Value = "%" + nameOrCode + "%";
            }
            ResultModel<List<Entity.StockAdjTypeMaster>> result = new ResultModel<List<Entity.StockAdjTypeMaster>>()
            {
                TTLCount = GetRecordCount(strWhere, parameter),
                Data = GetInstance().GetListByPage(strWhere, parameter, pageSize, pageIndex)
            };

            return result;
        }
        #endregion GetResultMoudle
        #region Add
        public ResultModel<string> Add(Entity.StockAdjTypeMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            // Vertify returns the message of the first failing check or an empty string. Any
            // message stops the insert with IsSuccess false; on success ErrorMessage holds the
            // empty string.
            result.ErrorMessage = Vertify(model);
            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                result.IsSuccess = false;
                return result;
            }
            bool ret = dal.Add(model);
            result.IsSuccess = ret;
            return result;
        }

        /// <summary>
        /// 验证调整类型的合法性
        /// </summary>
        /// <param name="adjType"></param>
        /// <returns></returns>
        public string Vertify(Entity.StockAdjTypeMaster adjType)
        {
            // Checks run in the order Id, code, name, and only the first failure is reported. Name
            // uniqueness is not checked here; AdjTypeIsExist covers that.
            if (string.IsNullOrEmpty(adjType.Id))
            {
                return "获取数据Id失败";
            }

            if (string.IsNullOrEmpty(adjType.AdjTypeCode))
            {
                return "编号不能为空";
            }
            if (string.IsNullOrEmpty(adjType.AdjTypeName))
            {
                return "调整类型不能为空";
            }
            return "";
        }

        /// <summary>
        /// 判断调整类型名称是否重复
        /// </summary>
        /// <param name="adjTypeName"></param>
        /// <param name="adjTypeId"></param>
        /// <returns></returns>
        public bool AdjTypeIsExist(string adjTypeName, string adjTypeId)
        {
            // Excluding the record's own Id lets an edit keep its current name without counting as
            // a duplicate. For a new record, pass its fresh Id.
            string strWhere = " AND AdjTypeName = @Name AND Id <> @Id";
            SQLiteParameter[] parameter ={
                                      new SQLiteParameter("@Name",DbType.String,50),
                                      new SQLiteParameter("@Id",DbType.String,50)
                                      };
            parameter[0].Value = adjTypeName;
            parameter[1].Value = adjTypeId;

            if (dal.GetRecordCount(strWhere, parameter) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion Add

        #region Update
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public ResultModel<string> Update(Entity.StockAdjTypeMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            // Same validation gate as Add: an invalid model never reaches the DAL update.
            result.ErrorMessage = Vertify(model);
            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                result.IsSuccess = false;
                return result;
            }
            bool ret = dal.Update(model);
            result.IsSuccess = ret;
            return result;
        }
        #endregion Update

        #region Delete
        /// <summary>
        /// 删除一条调整类型
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            ResultModel<string> resultMoudle = new ResultModel<string>();
            // An empty argument returns with only ErrorMessage set; IsSuccess is not assigned
            // here.
            if (string.IsNullOrEmpty(strIds))
            {
                resultMoudle.ErrorMessage = "参数为空.";
                return resultMoudle;
            }

            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
            // Empty pieces are skipped, so "a,,b," yields delete commands for a and b only.
            foreach (string strId in strIds.Split(','))
            {
                if (string.IsNullOrEmpty(strId))
                {
                    continue;
                }
                lstCommand.Add(dal.DeleteCommand(strId));
            }
            // All collected commands go to ExecuteSqlTran in one call, and its single result
            // becomes IsSuccess for the whole batch.
            resultMoudle.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
            return resultMoudle;
        }
        #endregion Delete


        #region GetModel
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Entity.StockAdjTypeMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter ={
                                      new SQLiteParameter("@Id",DbType.String,50)
                                      };
            parameter[0].Value = Id;
            // Returns the first mapped row, or null when the id matches no row or the mapped list
            // is empty.
            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<Entity.StockAdjTypeMaster> lst = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                lst = dal.DataTableToList(ds.Tables[0]);
                if (lst != null && lst.Count > 0)
                {
                    return lst[0];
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

        #endregion GetModel

        #region List & Page
        #region MyRegion
        /// <summary>
        /// 获得数据列表
        /// </summary>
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
        public List<Entity.StockAdjTypeMaster> GetModelList(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        public List<Entity.StockAdjTypeMaster> GetListByPage(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        #endregion MyRegion
        /// <summary>
        /// 将数据集全部转化为模型
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<Entity.StockAdjTypeMaster> DataTableToList(DataTable dt)
        {
            // A null or row-less table yields an empty list without reaching the DAL, so
            // GetListByPage never returns null for an empty page.
            List<Entity.StockAdjTypeMaster> modelList = new List<Entity.StockAdjTypeMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
        #endregion List & Page
    }
}
