/*
 * Loads one store's extended payment configuration rows through a single lazily created
 * wp_store_payconfigExtendDAL wrapper, leaving out rows whose payType is 'CustFace'. GetPayDecode
 * returns the converted rows and passes the first row's remark5 out through random, or returns
 * null with an empty string when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.ResultModel;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 支付配置信息
    /// </summary>
    public class wp_store_payconfigExtendBLL
    {
        private static wp_store_payconfigExtendBLL instance;

        readonly wp_store_payconfigExtendDAL dal = new wp_store_payconfigExtendDAL();

        private wp_store_payconfigExtendBLL()
        {
        }

        public static wp_store_payconfigExtendBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new wp_store_payconfigExtendBLL();
            }
            return instance;
        }

        public List<wp_store_payconfigExtendMaster> GetPayDecode(string storeId,out string random)
        {
            string strStatus = string.Empty;
            var parameter = new SQLiteParameter[]
                {
                   new SQLiteParameter("@storeId",DbType.String,50)
                };
            parameter[0].Value = storeId;
            // The != condition is written into the SQL text, so only storeId needs a parameter.
            DataSet ds = dal.GetDecodePay(" AND storeId=@storeId AND payType!='CustFace'", parameter);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                List<wp_store_payconfigExtendMaster> result = dal.DataTableToList(ds.Tables[0]);
                if (result != null && result.Count > 0)
                {
                    // remark5 comes from the first row only; the other rows' remark5 values are
                    // not read.
                    random = strStatus = result[0].remark5;
                    return result;
                }
                else
                {
                    random = string.Empty;
                    return null;
                }
            }
            else
            {
                random = string.Empty;
                return null;
            }
        }
    }
}
