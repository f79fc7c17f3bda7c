using System.Collections.Generic;
using System.Data;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// The class name spelling differs from StoreTableDAL; callers use it as spelled.
    /// </summary>
    public class StoreTabelBLL
    {
        private static StoreTabelBLL instance;

        private readonly StoreTableDAL dal = new StoreTableDAL();

        private StoreTabelBLL()
        {
        }

        /// <summary>
        /// 单例获数据源取实例.
        /// </summary>
        /// <returns></returns>
        public static StoreTabelBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StoreTabelBLL();
            }

            return instance;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="pageSize">当前页面显示多少条数据</param>
        /// <param name="pageIndex"></param>
        public List<StoreTable> GetList(string strWhere, int pageSize, int pageIndex)
        {
            // No parameters are passed, so strWhere must carry literal values itself.
            DataSet ds = dal.GetList(strWhere, null ,pageSize, pageIndex);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 翻台 修改
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="status"></param>
        /// <param name="preAmt"></param>
        /// <param name="prePayInfo"></param>
        /// <param name="realPersonNum"></param>
        /// <param name="salesID"></param>
        /// <param name="POSID"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateTabelStates(string Id, int status, decimal preAmt, string prePayInfo, int realPersonNum, string salesID, string POSID)
        {
            // Returns a command without running it, so the caller can put it in a transaction with
            // other changes.
            return dal.UpdateTabelStates(Id, status, preAmt, prePayInfo, realPersonNum, salesID, POSID);
        }

        /// <summary>
        /// 修改桌台状态
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateTabelState(string Id, int status)
        {
            return dal.UpdateTabelState(Id, status);
        }

        /// <summary>
        /// 预结修改
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="status"></param>
        /// <param name="realPersonNum"></param>
        /// <param name="SalesId"></param>
        /// <param name="POSid"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateTabelStatesPreSales(string Id, int status,  int realPersonNum, string SalesId, string POSid)
        {
            return dal.UpdateTabelStatesPreSales(Id, status, realPersonNum, SalesId, POSid);
        }
    }
}
