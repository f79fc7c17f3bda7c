/*
 * Business layer over POSClientDAL for POS client records. One shared instance wraps the DAL: it
 * turns the DAL's bool results into ResultModel objects and its DataSets into POSClientMaster
 * lists. Lookups by Id, POSId or MAC address each build a parameterised WHERE fragment that starts
 * with AND, and most of them go through GetModelList. GetModelList returns null rather than an
 * empty list when nothing matches, while GetListByPage and DataTableToList return an empty list
 * instead. Update and delete calls pass straight through to the DAL with their arguments
 * unchanged.
 */
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.SysManage.DAL;
using System.Data;
using DrasaRia.TData;

namespace DrasaRia.SysManage.BLL
{
    public class POSClientBLL
    {
        /// <summary>
        /// Created lazily by GetInstance, and every later call returns this same object, so the dal
        /// field below is shared by all callers.
        /// </summary>
        private static POSClientBLL instance = null;
        private readonly POSClientDAL dal = new POSClientDAL();
        private POSClientBLL()
        { }
        public static POSClientBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new POSClientBLL();
            }
            return instance;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public ResultModel<string> Add(POSClientMaster model)
        {
            // Only IsSuccess is set, from the DAL's bool; Data and ErrorMessage stay at whatever
            // ResultModel starts with.
            ResultModel<string> rstResult = new ResultModel<string>();
            bool rst = dal.Add(model);
            rstResult.IsSuccess = rst;
            return rstResult;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public ResultModel<string> Update(POSClientMaster model)
        {
            ResultModel<string> rstResult = new ResultModel<string>();

            // Same wrapping as Add: the DAL decides which row the model updates, and its bool
            // becomes IsSuccess.
            bool rst = dal.Update(model);
            rstResult.IsSuccess = rst;

            return rstResult;
        }
        /// <summary>
        /// The version and login time go to the DAL together, keyed by POSId rather than by the
        /// record Id.
        /// </summary>
        public bool UpdateVersion(string POSId, string strVersion, string strLoginTime)
        {
            return dal.UpdateVersion(POSId, strVersion, strLoginTime);

        }
        public bool UpdateAiCode(string POSId, string strAiJson, string strLoginTime)
        {
            return dal.UpdateAiCode(POSId, strAiJson, strLoginTime);
        }
        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }
        public bool Delete(List<string> IdList)
        {
            return dal.Delete(IdList);
        }
        /// <summary>
        /// No Id or list is passed, so which rows this removes is decided entirely inside
        /// POSClientDAL.Delete().
        /// </summary>
        public void Delete()
        {
            dal.Delete();
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public POSClientMaster GetModel(string Id)
        {

            // The Id is bound as a 50-character string parameter, not spliced into the SQL text.
            SQLiteParameter[] parameter = new SQLiteParameter[] {
                new SQLiteParameter("@Id", DbType.String, 50)			};
            parameter[0].Value = Id;

            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<POSClientMaster> model = null;
            // When rows come back, the first converted entity is returned. An empty table or an
            // empty conversion both give null, so callers must null-check.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model[0];
                }
                return null;
            }
            else
            {
                return null;
            }
        }

        public List<POSClientMaster> GetModelList(string strWhere, SQLiteParameter[] SQLiteParameter)
        {
            DataSet ds = dal.GetList(strWhere, SQLiteParameter);
            List<POSClientMaster> model = null;
            // A missing table row and an empty converted list both yield null, never an empty
            // list. GetModelByPOSId and the callers of GetModelListByCUP depend on that null.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model;
                }
                return null;
            }
            else
            {
                return null;
            }
        }
        public List<POSClientMaster> GetModelListByCUP(string strMAC, string wifiMac)
        {
            // Each MAC argument is tested against both columns. With strMAC A and wifiMac B, a row
            // matches if POSMAC or wifiposMac equals A or B, so several rows can come back.
            string strWhere = " AND (POSMAC = @POSMAC or wifiposMac =@POSMAC OR   POSMAC = @WIFIMAC or wifiposMac =@WIFIMAC) ";
            SQLiteParameter[] parameter = new SQLiteParameter[] {
                new SQLiteParameter("@POSMAC", DbType.String, 50),
                  new SQLiteParameter("@WIFIMAC", DbType.String, 50)
			};
            parameter[0].Value = strMAC;
            parameter[1].Value = wifiMac;
            return GetModelList(strWhere, parameter);
        }
        public POSClientMaster GetModelByPOSId(string strPOSId)
        {
            string strWhere = " AND POSId =@POSId ";
            SQLiteParameter[] parameter = new SQLiteParameter[] {
                new SQLiteParameter("@POSId", DbType.String, 2)};
            parameter[0].Value = strPOSId;
            // If several rows share the POSId, the first one is returned; null when none match.
            List<POSClientMaster> lstModel = GetModelList(strWhere, parameter);
            if (lstModel != null && lstModel.Count > 0)
            {
                return lstModel[0];
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Every fragment built in this class begins with AND and carries its values in
            // parameter, not in the text.
            return dal.GetList(strWhere, parameter);
        }
        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<POSClientMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Unlike GetModelList, this goes through DataTableToList below, so an empty page gives
            // an empty list rather than null.
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// datatable转list
        /// </summary>
        public List<POSClientMaster> DataTableToList(DataTable dt)
        {
            List<POSClientMaster> lst = new List<POSClientMaster>();
            // Skipping the DAL for a null or empty table guarantees a non-null result.
            if (dt != null && dt.Rows.Count > 0)
            {
                lst = dal.DataTableToList(dt);
            }
            return lst;
        }

        public bool Modefiy(POSClientMaster pOSClientMaster)
        {
            return dal.Modefiy(pOSClientMaster);
        }

        /// <summary>
        /// Keyed by the record's Id, not its POSId; UpdateWIFIMac below works the same way.
        /// </summary>
        public bool UpdatePosMac(string Id, string POSMAC)
        {
            return dal.UpdatePosMac(Id, POSMAC);
        }

        public bool UpdateWIFIMac(string Id, string WIFIMAC)
        {
            return dal.UpdateWIFIMac(Id, WIFIMAC);
        }

    }
}
