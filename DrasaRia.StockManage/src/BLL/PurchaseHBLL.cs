/*
 * Exposes purchase order headers (PurchaseHMaster) to callers, passing most calls straight to
 * PurchaseHDAL: writes come back as DBSQLCommand objects and reads as DataSets or mapped lists.
 * The query methods turn optional filters into a where fragment starting with "and" plus a
 * matching SQLiteParameter list. They ask the DAL for a total count and one page from that same
 * pair, then map the rows through DataTableToList. GetResultMoudle also runs the page through
 * Utils.SetCountRow to add total rows and retags those rows with their own Status value.
 */
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.DAL;
using System;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.ResultModel;

namespace DrasaRia.StockManage.BLL
{
    public class PurchaseHBLL
    {
        /// <summary>
        /// Set lazily by GetInstance; the constructor is public, so instances made with new are
        /// separate from this one.
        /// </summary>
        private static PurchaseHBLL instance = null;
        private readonly PurchaseHDAL dal = new PurchaseHDAL();
        public PurchaseHBLL() { }

        /// <summary>
        /// Returns the shared instance, creating it on the first call; the query methods below also
        /// fetch their pages through it.
        /// </summary>
        public static PurchaseHBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PurchaseHBLL();
            }
            return instance;
        }

        #region 公共方法

        #region Add
        /// <summary>
        /// The write methods here and below return the DBSQLCommand built by the DAL rather than a
        /// result, so a caller can collect several and run them together.
        /// </summary>
        public DBSQLCommand Add(PurchaseHMaster model)
        {
            return dal.Add(model);
        }
        #endregion

        #region Update
        public DBSQLCommand Update(PurchaseHMaster model)
        {
            return dal.Update(model);
        }
        #endregion

        #region Delete
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }
        #endregion

        #region 修改单据类型
        public DBSQLCommand UpateType(string Id)
        {
            return dal.UpateType(Id);
        }
        #endregion

        #region 订转采
        public DBSQLCommand UpateDocType(string Id, string DocType)
        {
            return dal.UpateDocType(Id, DocType);
        }
        #endregion

        #region GetModel
        /// <summary>
        /// Looks up one header by Id through a 50-character string parameter; returns null both
        /// when the query yields no rows and when mapping yields an empty list, otherwise the first
        /// row.
        /// </summary>
        public PurchaseHMaster GetModel(string Id)
        {
            SQLiteParameter[] PurchaseItemss = { new SQLiteParameter("@Id", DbType.String, 50) };
            PurchaseItemss[0].Value = Id;
            // The fragment starts with AND, the same form every where string in this class has
            // when it reaches the DAL.
            DataSet ds = dal.GetList(" AND Id=@Id", PurchaseItemss);
            List<PurchaseHMaster> PurchaseItemsList = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                PurchaseItemsList = dal.DataTableToList(ds.Tables[0]);
                if (PurchaseItemsList != null && PurchaseItemsList.Count > 0)
                {
                    return PurchaseItemsList[0];
                }
                return null;
            }
            return null;


        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="PurchaseCode"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="VendorId"></param>
        /// <param name="PurchaseType"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="states"></param>
        /// <param name="docType"></param>
        /// <returns></returns>
        public ResultModel<List<PurchaseHMaster>> GetResultMoudle(string PurchaseCode, DateTime startTime, DateTime endTime, string VendorId, string PurchaseType, int pageSize, int pageIndex, int states, int docType)
        {
            // Text filters go through Utils.ReplaceSQLiteCharacters first; the LIKE clause below
            // wraps the code in % for a substring match and names '^' as its escape character.
            PurchaseCode = Utils.ReplaceSQLiteCharacters(PurchaseCode);
            VendorId = Utils.ReplaceSQLiteCharacters(VendorId);
            var strWhere = string.Empty;
            List<SQLiteParameter> PurchaseItemLists = new List<SQLiteParameter>();
            // This filter assigns rather than appends; strWhere is still empty here, so nothing is
            // lost.
            if (!string.IsNullOrEmpty(PurchaseCode))//订单号
            {
                strWhere = " and ( PurchaseCode like @PurchaseCode ESCAPE '^' ) ";
                PurchaseItemLists.Add(new SQLiteParameter("@PurchaseCode", "%" + PurchaseCode + "%"));

            }
            // When the code is exactly 17 characters long after replacement, both date bounds are
            // dropped and the code is searched across all dates; any other length, 0 included,
            // keeps the range. Dates go in as yyyy-MM-dd and are compared with Date(CreatedTime),
            // so both ends count as whole, inclusive days.
            if (PurchaseCode.Length != 17)
            {
                strWhere += " and Date(CreatedTime) >= @startTime ";
                PurchaseItemLists.Add(new SQLiteParameter("@startTime", startTime.ToString("yyyy-MM-dd")));

            }
            if (PurchaseCode.Length != 17)
            {
                strWhere += " and Date(CreatedTime) <= @endTime ";
                PurchaseItemLists.Add(new SQLiteParameter("@endTime", endTime.ToString("yyyy-MM-dd")));
            }

            // An empty VendorId or "0" means no vendor filter.
            if (!string.IsNullOrEmpty(VendorId) && VendorId != "0")
            {
                strWhere += " and VendorId = @VendorId ";
                PurchaseItemLists.Add(new SQLiteParameter("@VendorId", VendorId));
            }

            if (!string.IsNullOrEmpty(PurchaseType))
            {
                strWhere += " and PurchaseType = @PurchaseType ";
                PurchaseItemLists.Add(new SQLiteParameter("@PurchaseType", PurchaseType));
            }

            // states 2 means any status; GetState maps the 已审核 and 未审核 labels to 1 and 0 and any
            // other text to 2.
            if (states != 2)
            {
                strWhere += " and Status = @Status ";
                PurchaseItemLists.Add(new SQLiteParameter("@Status", states));
            }

            // docType 3 means any document type; every other value is matched exactly against
            // DocType.
            if (DataParse.GetInt(docType) != 3)
            {
                strWhere += " and DocType = @DocType ";
                PurchaseItemLists.Add(new SQLiteParameter("@DocType", docType));
            }

            ResultModel<List<PurchaseHMaster>> resultMaster = new ResultModel<List<PurchaseHMaster>>();

            // The count uses the same fragment and parameters as the page query, so TTLCount
            // matches the rows that paging walks through.
            resultMaster.TTLCount = GetRecordCount(strWhere, PurchaseItemLists.ToArray());
            DataTable sumtable = null;
            //没有数据或记录刚刚好的情况下最后一页 则合计为0
            if (pageSize * pageIndex >= resultMaster.TTLCount && pageIndex > 1)
            {
                sumtable = dal.GetPurchaseHTotal(strWhere.ToString(), PurchaseItemLists.ToArray());
            }
            // Each ToArray call builds a new array, but the SQLiteParameter objects inside are the
            // same ones used for the count.
            resultMaster.Data = GetInstance().GetListByPage(strWhere, PurchaseItemLists.ToArray(), pageSize, pageIndex);
            // The page is turned into a DataTable so Utils.SetCountRow can work on rows and
            // columns, with PurchaseCode as the column it is given and PurchaseTTLAmt as the
            // amount column; the table is mapped back to entities at the end.
            DataTable dataTable = JsonFile<PurchaseHMaster>.ToDataTable(resultMaster.Data);
            Utils.SetCountRow(pageSize, pageIndex, resultMaster.TTLCount, dataTable, sumtable, "PurchaseCode", new string[] { "PurchaseTTLAmt" });
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Rows whose PurchaseCode holds either total label get Status 3, a value
                    // outside the 0 and 1 that GetState gives real orders.
                    if (dataTable.Rows[i]["PurchaseCode"].ToString() == "总计:" || dataTable.Rows[i]["PurchaseCode"].ToString() == "当前页总计:")
                    {
                        dataTable.Rows[i]["Status"] = 3;
                    }

                }
            }
            resultMaster.Data = JsonFile<PurchaseHMaster>.DataTableToList(dataTable);
            return resultMaster;
        }

        /// <summary>
        /// 流转订单
        /// </summary>
        /// <param name="PurchaseCode"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="PurchaseType"></param>
        /// <param name="status"></param>
        /// <param name="doctype"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<PurchaseHMaster>> GetResultMoudleOrder(string PurchaseCode, DateTime startTime, DateTime endTime, string PurchaseType, string status, string doctype, int pageSize, int pageIndex)
        {
            // Unlike GetResultMoudle, the date range is always applied here, and status and
            // PurchaseType are bound as the given strings.
            PurchaseCode = Utils.ReplaceSQLiteCharacters(PurchaseCode);
            PurchaseType = Utils.ReplaceSQLiteCharacters(PurchaseType);
            status = Utils.ReplaceSQLiteCharacters(status);
            var strWhere = string.Empty;
            List<SQLiteParameter> PurchaseItemLists = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(PurchaseCode))//订单号
            {
                strWhere = " and ( PurchaseCode like @PurchaseCode ESCAPE '^' ) ";
                PurchaseItemLists.Add(new SQLiteParameter("@PurchaseCode", "%" + PurchaseCode + "%"));

            }
            strWhere += " and Date(CreatedTime) >= @startTime ";
            PurchaseItemLists.Add(new SQLiteParameter("@startTime", startTime.ToString("yyyy-MM-dd")));


            strWhere += " and Date(CreatedTime) <= @endTime ";
            PurchaseItemLists.Add(new SQLiteParameter("@endTime", endTime.ToString("yyyy-MM-dd")));

            if (!string.IsNullOrEmpty(status))
            {
                strWhere += " and status = @status ";
                PurchaseItemLists.Add(new SQLiteParameter("@status", status));
            }
            if (!string.IsNullOrEmpty(PurchaseType))
            {
                strWhere += " and PurchaseType = @PurchaseType ";
                PurchaseItemLists.Add(new SQLiteParameter("@PurchaseType", PurchaseType));
            }

            // doctype works only as a switch: any non-empty value limits results to DocType 0 or
            // 1, and the value itself is not used.
            if (!string.IsNullOrEmpty(doctype))
            {
                strWhere += " and DocType in (0,1)";
            }

            strWhere += " and Define1=0";//0 未转订单  1 已锁定 2 完成转订单 

            // TTLCount and the page are built from the same fragment and parameters, including the
            // Define1 condition, so the count matches the pages.
            return new ResultModel<List<PurchaseHMaster>>()
            {
                TTLCount = GetRecordCount(strWhere, PurchaseItemLists.ToArray()),
                Data = GetInstance().GetListByPage(strWhere, PurchaseItemLists.ToArray(), pageSize, pageIndex)
            };
        }

        /// <summary>
        /// 根据供应商查询
        /// </summary>
        /// <param name="vendorId"></param>
        /// <returns></returns>
        public ResultModel<List<PurchaseHMaster>> GetVendor(string vendorId)
        {
            // With an empty vendorId the where string stays empty and GetvendorByPage is asked for
            // all rows; unlike the other query methods, no TTLCount is set.
            vendorId = Utils.ReplaceSQLiteCharacters(vendorId);
            var strWhere = string.Empty;
            List<SQLiteParameter> VendorLits = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(vendorId))
            {
                strWhere += " and VendorId = @vendorId ";
                VendorLits.Add(new SQLiteParameter("@vendorId", vendorId));
            }
            return new ResultModel<List<PurchaseHMaster>>()
            {
                Data = GetInstance().GetvendorByPage(strWhere, VendorLits.ToArray())
            };
        }
        #region GetList
        /// <summary>
        /// Hands back the raw DataSet; callers read Tables[0] themselves.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        #endregion

        #region GetRecordCount
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }
        #endregion

        #region GetModelList
        /// <summary>
        /// Maps the table directly through the DAL, without the empty-table check that
        /// DataTableToList below applies.
        /// </summary>
        public List<PurchaseHMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        #endregion

        #region GetListByPage
        /// <summary>
        ///  分页条件查询
        /// </summary>

        /// <returns></returns>
        public List<PurchaseHMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        #endregion

        #region 供应商分页条件查询
        /// <summary>
        /// 供应商分页条件查询
        /// </summary>
        /// <returns></returns>
        public List<PurchaseHMaster> GetvendorByPage(string strWhere, SQLiteParameter[] parameter)
        {
            // Takes no paging arguments; whatever the DAL returns is mapped through
            // DataTableToList, so no rows gives an empty list.
            DataSet ds = dal.GetVendorByPage(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }
        #endregion

        #region DataTableToList
        /// <summary>
        /// Returns an empty list, never null, for a null table or one with no rows; only a
        /// populated table reaches the DAL mapper.
        /// </summary>
        public List<PurchaseHMaster> DataTableToList(DataTable dt)
        {
            List<PurchaseHMaster> modelList = new List<PurchaseHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
        #endregion

        #region 更新采购单状态
        /// <summary>
        /// 更新采购单状态
        /// </summary>
        /// <returns>有引用关系</returns>
        public int CurrentStatus(string PurchaseCode)
        {
            return dal.CurrentStatus(PurchaseCode);
        }

        /// <summary>
        /// 判断是否有引用关系
        /// </summary>
        /// <returns>有引用关系</returns>
        public int CurrentCite(string PurchaseCode)
        {
            return dal.CurrentCite(PurchaseCode);
        }
        #endregion

        #region 审核
        public DBSQLCommand Aprroved(PurchaseHMaster model)
        {
            return dal.Aprroved(model);
        }
        #endregion

        #region 获取采购金额合计
        public decimal Sum(string PurchaseCode)
        {
            return dal.Sum(PurchaseCode);
        }
        #endregion

        #region 获取打印入库单的入库类型
        /// <summary>
        /// 获取打印入库单的入库类型
        /// </summary>
        /// <param name="Transcode"></param>
        /// <returns></returns>
        public string GetReceivig(string Transcode)
        {
            return dal.GetReceivig(Transcode);
        }

        #region
        public DBSQLCommand UpateItemPurchasePrice(string Id, string PurchasePrice)
        {
            return dal.UpateItemPurchasePrice(Id, PurchasePrice);
        }
        #endregion

        #region
        public DBSQLCommand UpateItemVendorId(string Id, string VendorId)
        {
            return dal.UpateItemVendorId(Id, VendorId);
        }
        #endregion

        /// <summary>
        /// Turns a status label into the states code GetResultMoudle takes: 已审核 gives 1, 未审核 gives
        /// 0, and any other text, null included, gives 2, which that method reads as no status
        /// filter.
        /// </summary>
        public int GetState(string stateStr)
        {
            int state = 2;
            if (stateStr == "已审核")
            {
                state = 1;
            }
            else if (stateStr == "未审核")
            {
                state = 0;
            }
            else
            {
                state = 2;
            }
            return state;
        }
        #endregion
        #endregion

        #region 奇偶判断(双偶判断,取偶数行价格==

        /// <summary>
        /// True when n % 2 is non-zero, so odd numbers give true, negative ones included (-3 % 2 is
        /// -1), and even numbers give false.
        /// </summary>
        public bool IsOdd(int n)
        {
            return Convert.ToBoolean(n % 2);
        }

        public bool UpdatePurchaseByFixData()
        {
            return dal.UpdatePurchaseByFixData();
        }


        #endregion

        #region 根据商品SKU修改采购现时成本
        public DBSQLCommand UpateItemSKUPurchasePrice(string SpuCode, string PurchasePrice)
        {
            return dal.UpateItemSKUPurchasePrice(SpuCode, PurchasePrice);
        }
        #endregion

        #region 根据商品款号修改采购现时成本
        public DBSQLCommand UpateItemSPUPurchasePrice(string SpuCode, string PurchasePrice)
        {
            return dal.UpateItemSPUPurchasePrice(SpuCode, PurchasePrice);
        }
        #endregion

        #region 采购订单
        public List<PurchaseHMaster> GetListNoByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListNoByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        #endregion

        #region 采购订单查询
        /// <summary>
        /// 采购订单查询
        /// </summary>
        /// <param name="vendorId"></param>
        /// <param name="PurchaseCode"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="PurchaseType"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<PurchaseHMaster>> GetListNoByPages(string vendorId, string PurchaseCode, string startTime, string endTime, string PurchaseType, int pageSize, int pageIndex)
        {
            // Dates come in as strings and are bound unchanged, so they must already compare
            // correctly with Date(CreatedTime), such as yyyy-MM-dd; a null leaves that bound out,
            // while an empty string still adds it.
            vendorId = Utils.ReplaceSQLiteCharacters(vendorId);
            PurchaseCode = Utils.ReplaceSQLiteCharacters(PurchaseCode);
            PurchaseType = Utils.ReplaceSQLiteCharacters(PurchaseType);

            var strWhere = string.Empty;
            List<SQLiteParameter> PurchaseItemLists = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(vendorId))
            {
                strWhere += " and vendorId = @vendorId ";
                PurchaseItemLists.Add(new SQLiteParameter("@vendorId", vendorId));
            }

            if (!string.IsNullOrEmpty(PurchaseCode))//订单号
            {
                strWhere += " and ( PurchaseCode like @PurchaseCode ESCAPE '^' ) ";
                PurchaseItemLists.Add(new SQLiteParameter("@PurchaseCode", "%" + PurchaseCode + "%"));

            }
            if (startTime != null)
            {
                strWhere += " and Date(CreatedTime) >= @startTime ";
                PurchaseItemLists.Add(new SQLiteParameter("@startTime", startTime));

            }
            if (endTime != null)
            {
                strWhere += " and Date(CreatedTime) <= @endTime ";
                PurchaseItemLists.Add(new SQLiteParameter("@endTime", endTime));
            }
            if (!string.IsNullOrEmpty(PurchaseType))
            {
                strWhere += " and PurchaseType = @PurchaseType ";
                PurchaseItemLists.Add(new SQLiteParameter("@PurchaseType", PurchaseType));
            }
            // The count comes from GetRecordCount and the page from GetListNoByPage, both using
            // the same fragment and parameters.
            return new ResultModel<List<PurchaseHMaster>>()
            {
                TTLCount = GetRecordCount(strWhere, PurchaseItemLists.ToArray()),
                Data = GetInstance().GetListNoByPage(strWhere, PurchaseItemLists.ToArray(), pageSize, pageIndex)
            };
        }
        #endregion 



        #region 修改物流是否完成
        public bool UpdateOrder(string PurchaseCode, string PurchaseId)
        {
            return dal.UpdateOrder(PurchaseCode, PurchaseId);
        }
        #endregion
        #endregion
    }
}
