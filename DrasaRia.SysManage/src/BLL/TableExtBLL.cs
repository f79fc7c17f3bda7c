/*
 * Business layer for table extension records. Most methods check their input, pass the call to
 * TableExtDAL, and report the DAL's boolean result as IsSuccess in a ResultModel<string>. BatchAdd
 * and the BatchAdd/BatchUpdate table-status methods return a DBSQLCommand without running it, so a
 * caller can collect several and execute them together. DeleteByTableId builds its own command
 * list and runs it through SQLHelper's ExecuteSqlTran. Lookups take the first DataTable of the
 * DAL's DataSet and turn it into a TableExt list.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ResultModel;

namespace DrasaRia.SysManage.BLL
{
    public class TableExtBLL
    {
        /// <summary>
        /// Holds the instance that GetInstance creates on its first call and returns on every later
        /// call.
        /// </summary>
        private static TableExtBLL instance;
        readonly TableExtDAL dal = new TableExtDAL();

        public static TableExtBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new TableExtBLL();
            }

            return instance;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public ResultModel<string> AddTable(TableExt model)
        {
            ResultModel<string> resultInfo = new ResultModel<string>();
            // A null model returns at once with only ErrorMessage set, and the DAL is never
            // called.
            if (model==null)
            {
                resultInfo.ErrorMessage = "数据不允许为空";
                return resultInfo;
            }
            // A false result from the DAL reaches the caller as IsSuccess = false with no
            // ErrorMessage.
            bool added = dal.AddTableExt(model);
            resultInfo.IsSuccess = added;
            return resultInfo;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public ResultModel<string> UpdateTableExt(TableExt model)
        {
            ResultModel<string> resultInfo = new ResultModel<string>();
            if (model == null)
            {
                resultInfo.ErrorMessage = "数据不允许为空";
                return resultInfo;
            }
            bool updated = dal.UpdateTableExt(model);
            resultInfo.IsSuccess = updated;
            return resultInfo;
        }

        /// <summary>
        ///更改表状态
        /// </summary>
        public ResultModel<string> UpdateTableExtStatus(string id,int tableStatus, string businessContent)
        {
            ResultModel<string> resultInfo = new ResultModel<string>();
            // Only null is rejected here, so an empty id is still passed on to the DAL.
            if (id == null)
            {
                resultInfo.ErrorMessage = "数据不允许为空";
                return resultInfo;
            }
            bool updated = dal.UpdateTableExtStatus(id, tableStatus, businessContent);
            resultInfo.IsSuccess = updated;
            return resultInfo;
        }

        /// <summary>
        ///只修改业务数据
        /// </summary>
        public ResultModel<string> UpdateTableExtContent(string id, string businessContent)
        {
            ResultModel<string> resultInfo = new ResultModel<string>();
            if (id == null)
            {
                resultInfo.ErrorMessage = "数据不允许为空";
                return resultInfo;
            }
            bool updated = dal.UpdateTableExtContent(id, businessContent);
            resultInfo.IsSuccess = updated;
            return resultInfo;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public ResultModel<string> DeleteByTableId(string strIds)
        {
            ResultModel<string> resultInfo = new ResultModel<string>();
            // Set explicitly so that the early return for empty input reports failure.
            resultInfo.IsSuccess = false;
            if (string.IsNullOrEmpty(strIds))
            {
                resultInfo.ErrorMessage = "参数为空.";
                return resultInfo;
            }
            var listCommand = new List<DBSQLCommand>();
            // The input is a comma-separated list of ids, and empty pieces are skipped. For
            // example, "a,,b," yields delete commands for "a" and "b" only.
            foreach (string n in strIds.Split(','))
            {
                if (!string.IsNullOrEmpty(n))
                {
                    listCommand.Add(dal.DeleteTableExtCommand(n));
                }

            }
            // All delete commands run in one ExecuteSqlTran call rather than one call per id.
            resultInfo.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommand);
            return resultInfo;
        }


        /// <summary>
        /// 判断id是否存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
         public bool IsTableExist(string id)
        {
            return dal.IsTableExist(id);
        }


        /// <summary>
        /// 获取桌台扩展数据
        /// </summary>
        public  List<TableExt> GetTableExtList()
        {
            var ds = dal.GetTableExtList();
            // ds.Tables[0] is read without a check, so the DataSet must contain at least one
            // table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 数据库转为实体
        /// </summary>
        public List<TableExt> DataTableToList(DataTable dt)
        {
            List<TableExt> areaModels = new List<TableExt>();
            // A null or row-less table yields an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                areaModels = dal.DataTableToList(dt);
            }
            return areaModels;
        }


        /// <summary>
        /// 点菜，转台等情况，根据Id来获取数据
        /// </summary>
        public List<TableExt> GetTableListById(string tableId)
        {
            string condition = string.Empty;
            SQLiteParameter[] parameters = null;
 
            // The id is bound as a 50-character string parameter instead of being written into the
            // condition text.
            condition = " AND id=@id";
            parameters = new SQLiteParameter[]{
                new SQLiteParameter("@id", DbType.String,50)           
            };
            parameters[0].Value = tableId;
            var ds = dal.GetTableListById(condition,parameters);
            return DataTableToList(ds.Tables[0]);
        }



        /// <summary>
        ///桌台扩展信息转换为提交命令（批量）
        /// </summary>
        public DBSQLCommand BatchAdd(TableExt model)
        {        
            // Only builds the insert command. Nothing is written until the caller executes it,
            // typically together with other commands.
            return dal.BatchAdd(model);
        }

        /// <summary>
        ///StoreTable实体转换为桌台扩展实体
        /// </summary>
        public TableExt GetTabelExtToStoreTabel(StoreTable tabel)
        {
            // A null StoreTable maps to a null TableExt.
            if (tabel == null)
            {
                return null;
            }
            TableExt model = new TableExt();
            model.id = tabel.id;                      
            model.storeId = tabel.storeId;
            // The field names differ here: storeSysCode takes PreSalesId and printTime takes
            // POSId.
            model.storeSysCode = tabel.PreSalesId;
            model.printTime = tabel.POSId;
            model.tableCode = tabel.tableCode;
            model.tableName = tabel.tableName;
            model.areaId = tabel.areaId;
            model.areaCode = tabel.areaCode;
            model.areaName = tabel.areaName;
            // realPersonNum is converted to an int through DataParse.GetInt before being stored as
            // personNum.
            model.personNum = DataParse.GetInt( tabel.realPersonNum);
            model.teaAmt = tabel.teaAmt;
           
            // StoreTable.status is carried over as the extension's tableStatus.
            model.tableStatus = tabel.status;
            model.createdBy = tabel.createdBy;
            model.createdTime = tabel.createdTime;
            model.createdTime = tabel.createdTime;
            model.isDelete = tabel.isDelete;

            return model;         
        }

        /// <summary>
        /// 更新桌台状态命令
        /// </summary>
        public DBSQLCommand BatchAddUpdateProTabel(string id, int status)
        {
            // Returns the status-update command unexecuted, so it can be batched with other
            // commands.
            return dal.BatchAddUpdateProTabel(id, status);
        }


        /// <summary>
        /// 操作桌台，点菜和转台
        /// </summary>
        public DBSQLCommand BatchUpdateProTabelSalesIds(string id, int status,string storeSysCode,int personNum)
        {
            // Builds one command that sets status, storeSysCode and personNum for the table id. It
            // is left for the caller to execute.
            return dal.BatchUpdateProTabelSalesIds(id, status, storeSysCode,personNum); 
        }

    }
}
