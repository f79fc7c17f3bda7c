/*
 * Manages dynamic item attributes. Add and Update wrap the DAL's boolean in a ResultModel.
 * GetResultMoudle builds a name filter and gets both the total count and one page of
 * ItemDynamicAttr objects with that same filter. DeleteByMultiId turns a comma-separated id string
 * into delete commands and runs them in one ExecuteSqlTran call. A single lazily created instance
 * holds the ItemDynamicAttrDAL that every method uses.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;


namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 商品动态属性
    /// </summary>
    public class ItemDynamicAttrBLL
    {
        private static ItemDynamicAttrBLL instance;
        private readonly ItemDynamicAttrDAL dal = new ItemDynamicAttrDAL();

        private ItemDynamicAttrBLL() { }

        public static ItemDynamicAttrBLL getInstance()
        {
            if (instance == null)
            {
                instance = new ItemDynamicAttrBLL();
            }
            return instance;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public ResultModel<string> Add(ItemDynamicAttr model)
        {
            ResultModel<string> result = new ResultModel<string>();
            // Only the DAL's boolean is passed on; no error text is set when it fails.
            bool dataResult = dal.Add(model);
            result.IsSuccess = dataResult;

            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public ResultModel<string> Update(ItemDynamicAttr model)
        {
            ResultModel<string> result = new ResultModel<string>();
            bool dataResult = dal.Update(model);
            result.IsSuccess = dataResult;

            return result;
        }

        /// <summary>
        /// 分页获取商品动态属性
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<ItemDynamicAttr>> GetResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            // The text goes through Utils.ReplaceSQLiteCharacters before the empty check, and the
            // LIKE below declares '^' as its escape character.
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (attrGroupName like @attrGroupName ESCAPE '^' )";
                parameter = new SQLiteParameter[] { 
                     new SQLiteParameter("@attrGroupName", DbType.String,50) };
                  // Wrapping the text in % on both sides makes this a contains match: input ab
                  // becomes %ab%, which matches any attrGroupName holding ab anywhere.
                  parameter[0].Value = '%' + nameOrCode + '%'; 
            }

            // With no search text, strWhere stays empty and parameter stays null. The same pair
            // goes to the count and to the page query, so TTLCount always describes the filter the
            // page used.
            return new ResultModel<List<ItemDynamicAttr>>
            {
                TTLCount = GetRecordCount(strWhere, parameter),
                Data = getInstance().GetListByPage(strWhere, parameter, pageSize, pageIndex)
            };
        }

        /// <summary>
        /// 计算个数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 分页获取列表
        /// </summary>
        public List<ItemDynamicAttr> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 自定义解析数据
        /// </summary>
        public List<ItemDynamicAttr> DataTableToList(DataTable dt)
        {
            List<ItemDynamicAttr> modelList = new List<ItemDynamicAttr>();
            // A null table or one with no rows gives an empty list, never null, and the DAL
            // converter is not called.
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = false;
            // Null or empty input returns a failure with a message and touches no database.
            if (string.IsNullOrEmpty(strIds))
            {
                result.ErrorMessage = "参数为空.";
                return result;
            }

            List<DBSQLCommand> cmdList = new List<DBSQLCommand>();
            // Empty pieces are skipped. For example, "a,,b," splits into four pieces and yields
            // two delete commands.
            string[] strIdsAyy = strIds.Split(',');
            foreach (string strId in strIdsAyy)
            {
                if (!string.IsNullOrEmpty(strId))
                {
                    cmdList.Add(dal.DeleteCommand(strId));
                }
            }

            // The delete commands for all ids go to ExecuteSqlTran in one call, and its boolean is
            // the only result reported.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdList);
            return result;
        }

        /// <summary>
        /// 判断名称是否存在
        /// </summary>
        public bool IsExistName(string id, string name)
        {
            return dal.IsExistName(id, name);
        }

    }
}
