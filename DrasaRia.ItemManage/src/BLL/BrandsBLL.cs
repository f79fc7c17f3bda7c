/*
 * Manages brand records through BrandsDAL. Add and Update check the input, set
 * ResultModel.ErrorMessage and stop at the first failed check, and only then write to the
 * database. Lookups return single models, DataSets or lists. The paged search filters by code or
 * name with an escaped LIKE pattern. Multi-delete runs all its deletes in one transaction through
 * the shared SQL helper, and other methods update the upload flag, refill the brands' pinyin codes
 * or find the system brand.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.BLL
{
    public class BrandsBLL
    {
        /// <summary>
        /// Created by the first getInstance call and shared afterwards.
        /// </summary>
        private static BrandsBLL instance;
        private readonly BrandsDAL dal = new BrandsDAL();

        private BrandsBLL()
        {

        }

        /// <summary>
        /// The private constructor leaves this as the only way to get the instance.
        /// </summary>
        public static BrandsBLL getInstance()
        {
            if (instance == null) { instance = new BrandsBLL(); }
            return instance;
        }


        public DataSet GetCategoryList()
        {
            return dal.GetCategoryList();
        }

        /// <summary>
        /// 删除一行记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(string id)
        {
            return dal.Delete(id);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Add(BrandsMaster model)
        {
            // Checks run in order, and the first failure returns with its message and IsSuccess
            // left at its default.
            ResultModel<string> resultModel = new ResultModel<string>();
            if (model == null)
            {
                resultModel.ErrorMessage = "数据不允许为空";
                return resultModel;
            }
            if (string.IsNullOrEmpty(model.BrandCode))
            {
                resultModel.ErrorMessage = "品牌编号不允许为空";
                return resultModel;
            }
            if (string.IsNullOrEmpty(model.BrandName))
            {
                resultModel.ErrorMessage = "品牌名称不允许为空";
                return resultModel;
            }

            // The length checks come after the empty checks, so a null code or name never reaches
            // .Length; the limits are 30 and 50 characters.
            if (model.BrandCode.Length > 30)
            {
                resultModel.ErrorMessage = "编号过长，请勿超过30个";
                return resultModel;
            }
            if (model.BrandName.Length > 50)
            {
                resultModel.ErrorMessage = "品牌名称过长，请勿超过50个";
                return resultModel;
            }
            if (string.IsNullOrEmpty(model.StoreId))
            {
                resultModel.ErrorMessage = "无法获取商家信息，请联系管理员或重新登录";
                return resultModel;
            }
            // Looks for any existing brand with exactly the same BrandCode; any match rejects the
            // add.
            string strWhere = " and BrandCode=@BrandCode ";
            SQLiteParameter[] parameter = { new SQLiteParameter("@BrandCode", System.Data.DbType.String) };
            parameter[0].Value = model.BrandCode;

            List<BrandsMaster> list = GetModelList(strWhere, parameter);
            if (list != null && list.Count > 0)
            {
                resultModel.ErrorMessage = "该品牌编号已经存在，请重新填写";
                return resultModel;
            }
            // Unlike AddDBSQLCommand, this writes immediately. The duplicate check and the insert
            // are separate calls.
            bool added = dal.Add(model);
            resultModel.IsSuccess=added;
            return resultModel;
        }

        /// <summary>
        /// 新增备份
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddDBSQLCommand(BrandsMaster model)
        {
            // Skips all of Add's checks and only builds a command for the caller to batch.
            return dal.AddDBSQLCommand(model);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Update(BrandsMaster model)
        {
            // Update needs Id, BrandName and LastUpdateBy. It does not check BrandCode or whether
            // the name is a duplicate.
            ResultModel<string> resultModel = new ResultModel<string>();
            if (model == null)
            {
                resultModel.ErrorMessage = "数据不允许为空";
                return resultModel;
            }
            if (string.IsNullOrEmpty(model.Id))
            {
                resultModel.ErrorMessage = "获取商品ID失败，请联系管理员.";
                return resultModel;
            }
            if (string.IsNullOrEmpty(model.BrandName))
            {
                resultModel.ErrorMessage = "品牌名称不允许为空.";
                return resultModel;
            }
            if (model.BrandName.Length > 50)
            {
                resultModel.ErrorMessage = "品牌名称过长，请勿超过50个.";
                return resultModel;
            }
            if (string.IsNullOrEmpty(model.LastUpdateBy)) 
            {
                resultModel.ErrorMessage = "无法获取操作员信息，请联系管理员或重新登录.";
                return resultModel;
            }

            bool updated = dal.Update(model);
            resultModel.IsSuccess=updated;
            return resultModel;
        }

        /// <summary>
        /// 根据Id获取一条数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public BrandsMaster GetModel(string id)
        {
            // Id is bound as a string of size 50; the result is the first converted row, or null.
            SQLiteParameter[] paras = { new SQLiteParameter("@Id", System.Data.DbType.String, 50) };
            paras[0].Value = id;
            DataSet ds = dal.GetList(" AND Id=@Id", paras);

            List<BrandsMaster> list = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                list = dal.DataTableToList(ds.Tables[0]);
                if (list != null && list.Count > 0)
                {
                    return list[0];
                }
                return null;
            }

            return null;
        }


        /// <summary>
        /// 获取DataSet
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 获取List
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<BrandsMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Goes through the local DataTableToList, so an empty table gives an empty list, not
            // null.
            DataSet ds = dal.GetList(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Filters only on IsSys=1 and returns the first row, or null; the filter has no
        /// parameters, so null is passed.
        /// </summary>
        public BrandsMaster GetSysVendor()
        {
            List<BrandsMaster> list = GetModelList(" AND IsSys=1 ", null);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        /// <summary>
        /// A null or zero-row table gives a new empty list; otherwise the DAL's conversion is
        /// returned.
        /// </summary>
        public List<BrandsMaster> DataTableToList(DataTable dt)
        {
            List<BrandsMaster> modelList = new List<BrandsMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }



        /// <summary>
        /// 获取品牌列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<BrandsMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        public ResultModel<List<BrandsMaster>> GetResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            // If the cleaned text is null or empty, no filter is applied and the parameter array
            // stays null.
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            if (!string.IsNullOrEmpty(nameOrCode)) {
                // ESCAPE '^' makes a '^' in the pattern mark the next character as a literal. For
                // example, "ab" becomes "%ab%", which matches any code or name containing "ab".
                strWhere = " and (BrandCode like @nameOrCode ESCAPE '^'  or BrandName like @nameOrCode ESCAPE '^' )";
                parameter = new SQLiteParameter[] { 
                  new SQLiteParameter("@nameOrCode",DbType.String,30)
                 };
                parameter[0].Value = "%" + nameOrCode + "%";
            }
            // The total count and the page are two separate queries with the same filter and
            // parameters.
            return new ResultModel<List<BrandsMaster>>() { TTLCount = GetRecordCount(strWhere, parameter), Data = BrandsBLL.getInstance().GetListByPage(strWhere, parameter, pageSize, pageIndex) };
        }


        /// <summary>
        /// 获取销售品牌
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<BrandsMaster> GetItemSalesResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (BrandCode like @nameOrCode ESCAPE '^'  or BrandName like @nameOrCode ESCAPE '^' )";
                parameter = new SQLiteParameter[] { 
                  new SQLiteParameter("@nameOrCode",DbType.String,30)
                 };
                parameter[0].Value = "%" + nameOrCode + "%";
            }
            // Same filter as GetResultMoudle, but only the page is returned, with no total count.
            return BrandsBLL.getInstance().GetListByPage(strWhere, parameter, pageSize, pageIndex);
        }



        /// <summary>
        /// 获取最大编号
        /// </summary>
        /// <returns></returns>
        public string GetMaxCode()
        {
            // The DAL value is turned into text and left-padded with zeros to five characters, so
            // 42 becomes "00042"; longer values are not changed.
            string code = dal.GetMaxCode().ToString();
            return code.PadLeft(5, '0');
        }

        /// <summary>
        /// 删除一条或者多条
        /// </summary>
        /// <param name="strIds"></param>
        /// <returns></returns>
        public ResultModel<string> DeleteByMultiId(string strIds) 
        {
            // Starts as failed, so the empty-input return reports failure.
            ResultModel<string> resultModel = new ResultModel<string>
            {
                IsSuccess = false,
            };
            if (string.IsNullOrEmpty(strIds))
            {
                resultModel.ErrorMessage = "参数为空.";
                return resultModel;
            }
            List<DBSQLCommand> sqlCommands = new List<DBSQLCommand>();
            // Pieces are not trimmed. Empty pieces are skipped, so "a,,b," adds delete commands
            // for "a" and "b" only.
            string[] arrIds = strIds.Split(',');
            foreach (var strId in arrIds)
            {
                if (!string.IsNullOrEmpty(strId))
                {
                    sqlCommands.Add(dal.DeleteCommand(strId));
                }
            }
            // All the deletes commit or fail together in one transaction.
            resultModel.IsSuccess=SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlCommands);
            return resultModel;
        }

        /// <summary>
        /// 判断是否存在名字一样
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsExistName(string id, string name) 
        {
            return dal.IsExistName(id, name);
        }


        /// <summary>
        /// Returns the brand Id that the DAL finds for an exact BrandName match. A null or empty
        /// name returns an empty string without a query, and a null lookup result also converts to
        /// an empty string.
        /// </summary>
        public string GetNameById(string name) 
        {
            string whereSql = string.Empty;
            List<SQLiteParameter> plist = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(name))
            {
                whereSql = " AND BrandName = @name ";
                plist.Add(new SQLiteParameter("@name", name));
            }
            else 
            {
                return string.Empty;
            }
            return Convert.ToString(dal.GetBrandId(whereSql, plist.ToArray()));
        }


        /// <summary>
        /// 获取Id
        /// </summary>
        /// <returns></returns>
        public int getMaxId()
        {
            return 1;
        }

        /// <summary>
        /// 修改上传状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpBrand(string id) 
        {
            // Sets IsUpload=1 on the row with this id; the result is false when no row was
            // changed, for example for an unknown id.
            string strSQL = "update POS_Brand set IsUpload=1 where id=@id ;";
            SQLiteParameter[] parameter = { 
              new SQLiteParameter("@id", id)
            };
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSQL, parameter) > 0;
        }

        /// <summary>
        /// 更新品牌拼音首字母
        /// </summary>
        /// <returns></returns>
        public int UpPyCode() 
        {
            // Reads the id and BrandName of every brand and passes the table to UpNoPyCode, which
            // returns the count.
            int updatedCount = 0;
            StringBuilder strSQL = new StringBuilder();
            strSQL.AppendFormat("SELECT id,BrandName from POS_Brand; ");
            try
            {

                DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSQL.ToString(), null);
                if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    updatedCount = dal.UpNoPyCode(ds.Tables[0]);
                }
            }
            catch
            {
                // Any exception is swallowed. updatedCount is set only after UpNoPyCode returns,
                // so a failure gives 0.
                return updatedCount;
            }
            return updatedCount;
        }

        /// <summary>
        /// 获取系统品牌
        /// </summary>
        /// <returns></returns>
        public BrandsMaster GetBrandBySys() 
        {
            BrandsMaster model = null;
            // Unlike GetSysVendor, this also requires BrandCode '00000'; it returns the first
            // match, or null.
            string strWhere = "and BrandCode='00000' and IsSys=1 ";
            List<BrandsMaster> list = BrandsBLL.getInstance().GetModelList(strWhere, null);
            if (list != null && list.Count > 0)
            { 
                model=list[0];
            }
            return model;
        }

    }
}
