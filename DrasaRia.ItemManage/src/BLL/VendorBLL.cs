/*
 * Handles vendors: it validates them, stores and queries them in the local POS_Vendor table
 * through VendorDAL, and marks them as uploaded. Add and Update check required fields, and Add
 * also rejects a code that is already in use. The lookup methods turn DAL datasets into
 * VendorMaster lists, either one page at a time or filtered by a WHERE fragment. The single shared
 * instance and its DAL serve every caller.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DrasaRia.TData;
using DrasaRia.ItemManage.DAL;
using DrasaRia.Common;
using System.Data.SQLite;
using Newtonsoft.Json;
using DrasaRia.API;
using DrasaRia.TLog;
using System.Linq;

namespace DrasaRia.ItemManage.BLL
{
    public class VendorBLL
    {
        /// <summary>
        /// Created on the first getInstance call and returned on every later one.
        /// </summary>
        private static VendorBLL instance;
        private readonly VendorDAL dal = new VendorDAL();
        /// <summary>
        /// The constructor is private, so getInstance is the only way to get an instance.
        /// </summary>
        private VendorBLL() { }


        /// <summary>
        /// 单例模式
        /// </summary>
        /// <returns></returns>
        public static VendorBLL getInstance()
        {
            if (instance == null)
            {
                instance = new VendorBLL();
            }
            return instance;
        }

        /// <summary>
        /// The arguments reach the DAL in the order given, name first and then id.
        /// </summary>
        public bool IsNameExist(string vendorName, string vendorId)
        {
            return dal.IsNameExist(vendorName, vendorId);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public ResultModel<string> Add(VendorMaster model)
        {
            // The checks run in order and stop at the first failure, leaving IsSuccess false with
            // a message. The order is: null model, id, storeId, name, code, code already used.
            // Unlike UnitsBLL.Add, the name is not checked for duplicates here.
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = false;
            if (model == null)
            {
                result.ErrorMessage = "参数错误:内容为空";
                return result;
            }
            if (string.IsNullOrEmpty(model.Id))
            {
                result.ErrorMessage = "无法设置供应商ID";
                return result;
            }
            if (string.IsNullOrEmpty(model.StoreId))
            {
                result.ErrorMessage = "您尚未登录，请登录。";
                return result;
            }
            if (string.IsNullOrEmpty(model.VendorName))
            {
                result.ErrorMessage = "参数错误:供应商名称为空";
                return result;
            }
            if (string.IsNullOrEmpty(model.VendorCode))
            {
                result.ErrorMessage = "参数错误:供应商编号为空";
                return result;
            }

            if (dal.IsCodeExist(model.VendorCode))
            {
                result.ErrorMessage = "已存在该供应商编号，请重试";
                return result;
            }
            result.IsSuccess = dal.Add(model);
            return result;
        }

        /// <summary>
        /// Returns the insert command without running it and without the checks in Add, so it can
        /// be batched into an ExecuteSqlTran list.
        /// </summary>
        public DBSQLCommand AddDBSQLCommand(VendorMaster model)
        {
            return dal.AddDBSQLCommand(model);
        }
        /// <summary>
        /// 得到供应商的最大编号，并自动补0凑够五位
        /// </summary>
        public string GetMaxCode()
        {
            // PadLeft only widens the number. For example, 42 becomes "00042", while a six-digit
            // value is left as it is.
            return dal.GetMaxCode().ToString().PadLeft(5, '0');
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public ResultModel<String> Update(VendorMaster model)
        {
            // Only the model, its id and its name are checked. The code is neither required nor
            // checked for duplicates.
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = false;
            if (model == null)
            {
                result.ErrorMessage = "参数错误:内容为空";
                return result;
            }
            if (string.IsNullOrEmpty(model.Id))
            {
                result.ErrorMessage = "参数错误:供应商Id为空";
                return result;
            }
            if (string.IsNullOrEmpty(model.VendorName))
            {
                result.ErrorMessage = "参数错误:供应商为空";
                return result;
            }
            result.IsSuccess = dal.Update(model);
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {
            // Deletes one vendor directly. DeleteByMultiId instead batches several deletes into
            // one transaction.
            return dal.Delete(Id);
        }
        /// <summary>
        /// 查询是否存在供应商编号
        /// </summary>
        /// <param name="VendorId"></param>
        /// <returns></returns>
        public bool IsByUsed(string VendorId)
        {
            return dal.IsByUsed(VendorId);
        }
        /// <summary>
        /// 是否系统供应商
        /// </summary>
        /// <param name="VendorId"></param>
        /// <returns></returns>
        public bool IsSys(string VendorId)
        {

            return dal.IsSys(VendorId);
        }
        /// <summary>
        /// Looks up a vendor by id with a 50-character string parameter. It returns the first
        /// mapped row, or null when the dataset is null, the first table is empty, or the mapping
        /// gives nothing.
        /// </summary>
        public VendorMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter ("@Id",DbType.String,50)};
            parameter[0].Value = Id;
            string strWhere = string.Format(" AND Id=@Id");
            DataSet ds = dal.GetList(strWhere, parameter);
            List<VendorMaster> list = null;
            if (ds != null)
            {
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    list = dal.DataTableToList(ds.Tables[0]);
                    if (list != null && list.Count > 0)
                    {
                        return list[0];
                    }
                    return null;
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
        /// 根据供应商名称查供应商
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string GetVendorIdByName(string name)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter ("@name",DbType.String,50)};
            // Only the empty string skips the filter, which makes the first vendor of all rows the
            // answer. A null name still adds the filter with a null value, and "VendorName = NULL"
            // matches no row, so the result is "".
            if (name != string.Empty)
            {
                strWhere = " AND VendorName = @name ";
                parameter[0].Value = name;
            }
            List<VendorMaster> modelList=dal.GetModelList(strWhere, parameter);
            if (modelList == null|| modelList.Count ==0)
            {
                return "";
            }
            // When several vendors share the name, the id of the first row the DAL returns is
            // used.
            return modelList[0].Id;
        }
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// Passes the table straight to the DAL mapper, without the empty-table guard that this
        /// class's DataTableToList adds.
        /// </summary>
        public List<VendorMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 得到系统供应商
        /// </summary>
        /// <returns></returns>
        public VendorMaster GetSystemVendor()
        {
            // When several rows have IsSys=1, the first row wins. No match gives null.
            List<VendorMaster> list = GetModelList(" AND IsSys=1 ", null);
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            return null;
        }

        public List<VendorMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 得到List
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<VendorMaster>> GetResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            // Unlike UnitsBLL.GetResultMoudle, the term goes into the pattern unchanged. Any % or
            // _ in it therefore acts as a LIKE wildcard, and PYCode is searched as well as code
            // and name.
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (VendorCode like @nameOrCode ESCAPE '^'  or VendorName like @nameOrCode ESCAPE '^' or PYCode like @nameOrCode ESCAPE '^') ";
                parameter = new SQLiteParameter[]{
                    new SQLiteParameter("@nameOrCode",DbType.String,30)};
                parameter[0].Value = "%" + nameOrCode + "%";
            }
            ResultModel<List<VendorMaster>> result = new ResultModel<List<VendorMaster>>();
            // The total and the page use the same fragment and parameters, so TTLCount counts
            // matches across all pages.
            result.TTLCount = GetRecordCount(strWhere, parameter);
            result.Data = getInstance().GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return result;
        }
        /// <summary>
        /// 得到List
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public  List<VendorMaster> GetItemSalesResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            // Same filter as GetResultMoudle, but it returns only the requested page, with no
            // total count.
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (VendorCode like @nameOrCode ESCAPE '^'  or VendorName like @nameOrCode ESCAPE '^' or PYCode like @nameOrCode ESCAPE '^') ";
                parameter = new SQLiteParameter[]{
                    new SQLiteParameter("@nameOrCode",DbType.String,30)};
                parameter[0].Value = "%" + nameOrCode + "%";
            }
            List<VendorMaster> showlistVendrs = new List<VendorMaster>();
            showlistVendrs = getInstance().GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return showlistVendrs;
        }

        /// <summary>
        /// 供应商TableToList
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<VendorMaster> DataTableToList(DataTable dt)
        {
            // Returns an empty list for a null or empty table instead of calling the DAL.
            List<VendorMaster> list = new List<VendorMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                list = dal.DataTableToList(dt);
            }
            return list;
        }

        /// <summary>
        /// 根据id删除多个实体
        /// </summary>
        /// <param name="strIds"></param>
        /// <returns></returns>
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            ResultModel<string> result = new ResultModel<string>();
            if (string.IsNullOrEmpty(strIds))
            {
                result.ErrorMessage = "参数为空.";
                return result;
            }
            List<DBSQLCommand> listDel = new List<DBSQLCommand>();
            // Empty entries are skipped. For example, "a,,b," produces delete commands for a and b
            // only.
            foreach (string strId in strIds.Split(','))
            {
                if (!string.IsNullOrEmpty(strId))
                {
                    listDel.Add(dal.DeleteCommand(strId));
                }
            }
            // All the deletes run as one transaction, and IsSuccess is the transaction's return
            // value.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDel);
            return result;
        }
        /// <summary>
        /// 是否已上传
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpVendor(string id)
        {
            var strSql = "update POS_Vendor set IsUpload=1 where id=@id ;";
            SQLiteParameter[] parameter = new SQLiteParameter[] { new SQLiteParameter("@id", id) };
            // Returns true when at least one row was changed, so an unknown id gives false.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql, parameter) > 0;
        }
        /// <summary>
        /// Code进行拼音码更新，返回更新总数
        /// </summary>
        /// <returns></returns>
        public int UpPyCode()
        {
            // Reads every vendor's id and name and lets dal.UpNoPyCode compute and store the
            // pinyin codes, returning its count. upNum is set only after UpNoPyCode returns, so
            // any exception makes the method return 0.
            int upNum = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("SELECT id,VendorName from POS_Vendor; ");

            try
            {
                DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
                if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    upNum = dal.UpNoPyCode(ds.Tables[0]);
                }
            }
            catch
            {
                return upNum;
            }
            return upNum;
        }

        public List<VendorMaster> GetVendorZlList(string strWhere, SQLiteParameter[] parameter)
        {
            // Reads through dal.GetVendorList rather than dal.GetList, then maps the first table
            // with the DAL mapper.
            DataSet ds = dal.GetVendorList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
         
    }
}
