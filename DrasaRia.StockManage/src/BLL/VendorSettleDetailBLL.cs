/*
 * Exposes vendor settlement detail records through one shared object that forwards each operation
 * to a single VendorSettleDetailDAL. The write methods do not run anything themselves; they return
 * the DBSQLCommand the DAL builds so that a caller can batch it with other commands. The read
 * methods pass a where-fragment and SQLite parameters to the DAL, then turn the first table of the
 * returned DataSet into VendorSettleDetailMaster objects. GetVendor is the one method that builds
 * its own filter. It uses a vendor id and a comma-separated list of purchase codes, and hands the
 * filter to GetvendorByPage.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.DAL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace DrasaRia.StockManage.BLL
{
    public class VendorSettleDetailBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and returned by every later call, so the dal field
        /// below is shared by all callers.
        /// </summary>
        private static VendorSettleDetailBLL instance;
        private readonly VendorSettleDetailDAL dal = new VendorSettleDetailDAL();

        private VendorSettleDetailBLL()
        {

        }
        public static VendorSettleDetailBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new VendorSettleDetailBLL();
            }
            return instance;
        }

        /// <summary>
        /// Returns the insert command without running it; VendorSettleHCommBLL builds the same kind
        /// of command directly from the DAL and runs it together with the header's command.
        /// </summary>
        public DBSQLCommand Add(VendorSettleDetailMaster model)
        {
            return dal.Add(model);
        }
        public DBSQLCommand Update(VendorSettleDetailMaster model)
        {
            return dal.Update(model);
        }
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }
        public VendorSettleDetailMaster GetModel(string Id)
        {
            // The id is bound as a 50-character string parameter and is never pasted into the SQL
            // text.
            SQLiteParameter[] parameter = new SQLiteParameter[] 
            {   
                    new SQLiteParameter("@Id", DbType.String,50)        
            };
            parameter[0].Value = Id;

            // The filter is passed as a fragment that begins with AND, which is the form every
            // call in this class gives the DAL.
            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<VendorSettleDetailMaster> modelList = null;
            // Returns null when the DataSet is null, when its first table is null or has no rows,
            // or when the conversion yields nothing; otherwise only the first matching row is
            // returned.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                modelList = dal.DataTableToList(ds.Tables[0]);
                if (modelList != null && modelList.Count > 0)
                {
                    return modelList[0];
                }
                return null;
            }
            return null;
        }
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// Unlike GetListByPage, this hands the table straight to the DAL converter, so an empty
        /// result is whatever that converter gives for an empty table.
        /// </summary>
        public List<VendorSettleDetailMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        public List<VendorSettleDetailMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// A null or zero-row table yields a new empty list and is never passed to the DAL
        /// converter.
        /// </summary>
        public List<VendorSettleDetailMaster> DataTableToList(DataTable dt)
        {
            List<VendorSettleDetailMaster> modelList = new List<VendorSettleDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

        public ResultModel<List<VendorSettleDetailMaster>> GetVendor(string vendorId, string Purchase)
        {
            //过滤
            vendorId = Utils.ReplaceSQLiteCharacters(vendorId);
            Purchase = Utils.ReplaceSQLiteCharacters(Purchase);

            string strWhere = string.Empty;
            // Each condition is appended only when its input is non-empty; with both inputs empty,
            // strWhere stays empty and the DAL receives no parameters.
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(vendorId))
            {
                 strWhere += " and VendorId = @vendorId ";
                parameter.Add(new SQLiteParameter("@vendorId", vendorId));
            }
            if (Purchase!=null && !string.IsNullOrEmpty(Purchase))
            {
                // Each code becomes its own parameter. For a filtered value of "P1, 'P2'", the
                // codes trim to P1 and P2, are bound as @Purchase0 and @Purchase1, and the clause
                // reads " and PurchaseCode IN (@Purchase0,@Purchase1) ".
                string[] codes = Purchase.Split(',');
                List<string> names = new List<string>();
                for (int i = 0; i < codes.Length; i++)
                {
                    string name = "@Purchase" + i;
                    names.Add(name);
                    // Surrounding spaces are trimmed first and single quotes second, so a code
                    // written as 'P2' matches the bare code P2.
                    parameter.Add(new SQLiteParameter(name, codes[i].Trim().Trim('\'')));
                }
                strWhere += string.Format(" and PurchaseCode IN ({0}) ", string.Join(",", names));
            }
            // GetInstance returns this same object, so the query runs on this instance's DAL.
            return new ResultModel<List<VendorSettleDetailMaster>>()
            {
                Data = VendorSettleDetailBLL.GetInstance().GetvendorByPage(strWhere, parameter.ToArray())
            };
        }

        /// <summary>
        /// Takes no page size or index; the DAL's GetVendorByPage receives only the filter and the
        /// parameters.
        /// </summary>
        public List<VendorSettleDetailMaster> GetvendorByPage(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetVendorByPage(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }
        public DBSQLCommand UpdatePurchas(VendorSettleDetailMaster model) 
        {
            return dal.UpdatePurchas(model);
        }

        /// <summary>
        /// 获取新的VendorSettleDetail数据集合
        /// </summary>
        /// <param name="SettleId"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public List<VendorSettleDetailMaster> GetNewVendorSettleDetail(string SettleId, params int[] qtynumber)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] 
            {   
                    new SQLiteParameter("@SettleId", DbType.String,50)        
            };
            parameter[0].Value = SettleId;
            // Reads through the DAL's GetVendorSettle rather than GetList, limited to the given
            // SettleId; GetOldVendorSettleDetail differs only in calling GetOldVendorSettle.
            DataSet ds = dal.GetVendorSettle(" and SettleId=@SettleId", parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取旧的VendorSettleDetail数据集合
        /// </summary>
        /// <param name="SettleId"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public List<VendorSettleDetailMaster> GetOldVendorSettleDetail(string SettleId, params int[] qtynumber)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] 
            {   
                    new SQLiteParameter("@SettleId", DbType.String,50)        
            };
            parameter[0].Value = SettleId;
            DataSet ds = dal.GetOldVendorSettle(" and SettleId=@SettleId", parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取结款单明细状态
        /// </summary>
        /// <param name="TransId"></param>
        public string GetStatus(string TransId) 
        {
            // The status comes back here as a string, while VendorSettleHBLL.GetStatus returns an
            // int.
            return dal.GetStatus(TransId);
        }

    }
}
