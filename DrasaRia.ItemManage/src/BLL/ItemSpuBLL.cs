/*
 * Serves SPU records through one shared ItemSpuDAL: single lookups, raw and converted lists,
 * counts, paged search results and stock lookups. The search methods clean each user value with
 * Utils.ReplaceSQLiteCharacters. They then build a WHERE fragment of " and ..." clauses with a
 * matching list of SQLiteParameters and pass both to the DAL, so the values travel as parameters.
 * Paged searches pair a total count with one page of rows in a ResultModel. Stock lookups use a
 * separate DAL query, convert its rows into ItemMaster objects with ItemBLL's converter, and keep
 * only entries whose quantity is set and nonzero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.BLL
{
    public class ItemSpuBLL
    {
        private static ItemSpuBLL instance;
        private readonly ItemSpuDAL dal = new ItemSpuDAL();
        private ItemSpuBLL()
        { }

        /// <summary>
        /// The first call creates the instance and later calls reuse it. The constructor is
        /// private, so this is the only way to get an instance.
        /// </summary>
        public static ItemSpuBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new ItemSpuBLL();
            }
            return instance;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(ItemSpuMaster model)
        {
            return dal.Add(model);
        }

        public DBSQLCommand Update(ItemSpuMaster model)
        {
            return dal.Update(model);
        }

        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }

        /// <summary>
        /// 获取指定对象
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public ItemSpuMaster GetModel(string Id)
        {
            // Returns the first ItemSpuMaster whose Id matches. It returns null when the DataSet,
            // its first table or the converted list is empty.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Id", DbType.String, 50)
            };
            parameters[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                List<ItemSpuMaster> Modellist = dal.DataTableToList(ds.Tables[0]);
                if (Modellist != null && Modellist.Count > 0)
                {
                    return Modellist[0];
                }
                return null;
            }

            return null;
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 获取查询记录的行数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获取指定对象
        /// </summary>
        /// <returns></returns>
        public List<ItemSpuMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Unlike GetListByPage, converts with the DAL's converter directly and skips the
            // empty-table guard in DataTableToList.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取满足条件的分页数据，以当对象列表
        /// </summary>
        /// <returns></returns>
        public List<ItemSpuMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);

            // Goes through the local DataTableToList, so a null or empty page gives an empty list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获取满足条件的分页数据，以当对象列表
        /// </summary>
        /// <returns></returns>
        public List<ItemSpuMaster> GetListByPageExend(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Same as GetListByPage but uses the DAL's GetListByPageExend query; GetItemSpu takes
            // its rows from here.
            DataSet ds = dal.GetListByPageExend(strWhere, parameter, pageSize, pageIndex);

            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// DataTable转为List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<ItemSpuMaster> DataTableToList(DataTable dt)
        {
            // Starts from an empty list, so a null or row-less table gives an empty list and never
            // null. Only tables that have rows reach the DAL converter.
            List<ItemSpuMaster> model = new List<ItemSpuMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                model = dal.DataTableToList(dt);
            }
            return model;
        }

        /// <summary>
        /// 根据查询条件，页面展示数据
        /// </summary>
        /// <returns></returns>
        public ResultModel<List<ItemSpuMaster>> GetResultMoudle(string itemCode, string ItemParameter, string status, int pageSize, int pageIndex)
        {
            //SQLI注入
            itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
            ItemParameter = Utils.ReplaceSQLiteCharacters(ItemParameter);
            status = Utils.ReplaceSQLiteCharacters(status);
            // Each filter is optional. A null or empty value adds no clause and no parameter, so
            // with all three empty the fragment stays empty and the count and page cover every
            // SPU.
            string whereString = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(itemCode))
            {
                // Runs a substring search over SpuCode, SpuName, PYCode and SelfNum with one
                // shared parameter. '^' is declared as the LIKE escape character, so a '^' in the
                // value makes the next % or _ literal. For itemCode "AB" the bound value is
                // "%AB%".
                whereString += @" and (SpuCode like @itemCode ESCAPE '^'  or SpuName like @itemCode ESCAPE '^'  or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^') ";
                parameters.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));
            }
            if (!string.IsNullOrEmpty(ItemParameter))
            {
                // Matches the category code by prefix. ItemParameter "01" becomes "01%", so it
                // matches "01" and any longer code that starts with it, such as "0102".
                whereString += @" and CateCode like @ItemParameter ESCAPE '^' ";
                parameters.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
            }
            if (!string.IsNullOrEmpty(status))
            {
                whereString += @" and Status=@status";
                parameters.Add(new SQLiteParameter("@status", status));
            }
            // TTLCount is the total of matching rows from GetRecordCounts, while Data holds only
            // the page chosen by pageSize and pageIndex. Each call gets its own array copied from
            // the same parameter list.
            return new ResultModel<List<ItemSpuMaster>>() { TTLCount = GetRecordCounts(whereString, parameters.ToArray()), Data = GetInstance().GetListByPage(whereString, parameters.ToArray(), pageSize, pageIndex) };

        }
        /// <summary>
        /// 根据查询条件，页面展示数据
        /// 注：返回的是否要的DataTable类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetResultDataTable(string itemCode, string ItemParameter, string status, int pageSize, int pageIndex)
        {
            // Builds the same filters as GetResultMoudle, except that the text search leaves out
            // SelfNum. It returns the DAL's page table as is, with no count and no conversion.
            itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
            ItemParameter = Utils.ReplaceSQLiteCharacters(ItemParameter);
            status = Utils.ReplaceSQLiteCharacters(status);
            string whereString = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(itemCode))
            {
                whereString += @" and (SpuCode like @itemCode ESCAPE '^'  or SpuName like @itemCode ESCAPE '^'  or PYCode like @itemCode ESCAPE '^') ";
                parameters.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));
            }
            if (!string.IsNullOrEmpty(ItemParameter))
            {
                whereString += @" and CateCode like @ItemParameter ESCAPE '^' ";
                parameters.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
            }
            if (!string.IsNullOrEmpty(status))
            {
                whereString += @" and Status=@status";
                parameters.Add(new SQLiteParameter("@status", status));
            }
            return dal.GetListByPage(whereString, parameters.ToArray(), pageSize, pageIndex).Tables[0];

        }
        /// <summary>
        /// 返回总SPU数量
        /// </summary>
        /// <returns></returns>
        public int GetRecordCounts(string strWhere, SQLiteParameter[] parameter)
        {
            // Uses the DAL's GetRecordCounts, which is a different DAL method from the one
            // GetRecordCount calls. Both paged searches take their totals from here.
            return dal.GetRecordCounts(strWhere, parameter);
        }
        /// <summary>
        /// 获取商品库存
        /// </summary>
        /// <returns></returns>
        public ItemMaster GetItemStock(string SpuCode)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            // Filters the stock query by exact SpuCode. The code is cleaned and then bound as a
            // 30-character string parameter.
            strWhere = " and SpuCode=@SpuCode";
            parameters = new[]
            {
                new SQLiteParameter("@SpuCode", DbType.String, 30)
            };
            parameters[0].Value = Utils.ReplaceSQLiteCharacters(SpuCode);
            //这里的库存坑比较深，取数据比较麻烦
            List<ItemMaster> itemListStock = GetInstance().GetListByPages(strWhere, parameters);
            if (itemListStock != null)
            {
                // Returns the first item whose Qty is set and parses to a nonzero decimal, so
                // negative quantities also count. For quantities null, 0, 5 the third item is
                // returned. If the list is null or no item qualifies, the result is null.
                for (int i = 0; i < itemListStock.Count; i++)
                {
                    if (itemListStock[i].Qty.HasValue)
                    {
                        if (!string.IsNullOrEmpty(itemListStock[i].Qty.ToString())) //商品的库存情况
                        {
                            if (DataParse.GetDecimal(itemListStock[i].Qty.ToString()) != 0)
                            {
                                return itemListStock[i];
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 获取商品库存
        /// </summary>
        /// <returns></returns>
        public List<ItemMaster> GetItemNewStock(string SpuCode)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            strWhere = " and SpuCode=@SpuCode";
            parameters = new[]
            {
                new SQLiteParameter("@SpuCode", DbType.String, 30)
            };
            parameters[0].Value =Utils.ReplaceSQLiteCharacters(SpuCode);
            //这里的库存坑比较深，取数据比较麻烦
            List<ItemMaster> itemListStock = GetInstance().GetListByPages(strWhere, parameters);
            // Unlike GetItemStock, collects every qualifying item and returns an empty list, never
            // null, when none qualify.
            List<ItemMaster> items = new List<ItemMaster>();
            if (itemListStock != null)
            {
                for (int i = 0; i < itemListStock.Count; i++)
                {
                    ItemMaster item = new ItemMaster();
                    if (itemListStock[i].Qty.HasValue)
                    {
                        if (!string.IsNullOrEmpty(itemListStock[i].Qty.ToString())) //商品的库存情况
                        {
                            // Uses the same test as GetItemStock. For quantities null, 0, 5, -2
                            // the result holds the last two items, in query order.
                            if (DataParse.GetDecimal(itemListStock[i].Qty.ToString()) != 0)
                            {
                                {
                                    item = itemListStock[i];
                                    items.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// 获取满足条件的分页数据，以当商品的对象列表
        /// </summary>
        /// <returns></returns>
        public List<ItemMaster> GetListByPages(string strWhere, SQLiteParameter[] parameter)
        {
            // Takes no page size or index. The whole result of the DAL's stock query is converted
            // into ItemMaster objects by ItemBLL's shared instance.
            DataSet ds = dal.GetListItemStock(strWhere, parameter);

            return ItemBLL.getInstance().DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 鞋行业--获取符合条件的数量
        /// </summary>
        /// <returns></returns>
        public int GetCounts(string specsType, string specsCode, string groupId)
        {
            //SQLI注入
            specsType = Utils.ReplaceSQLiteCharacters(specsType);
            specsCode = Utils.ReplaceSQLiteCharacters(specsCode);
            groupId = Utils.ReplaceSQLiteCharacters(groupId);
            // Counts SPUs by colour or size spec. specsType is compared ignoring case, so "cl" and
            // "CL" both pick the colour columns. Any value other than CL or SZ adds no clause, and
            // the DAL then counts with an empty fragment.
            string whereString = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            //颜色
            if (!string.IsNullOrEmpty(specsType) && string.Compare(specsType, "CL", true) == 0 && !string.IsNullOrEmpty(specsCode))
            {
                // Matches a whole entry inside a comma-separated list, and the comma put before
                // the list lets the first entry match too. With ColorCodeList "R,G,B" and
                // specsCode "G", ",R,G,B" is tested against "%,G,%" and matches. Code "R" cannot
                // match inside "RED,G", because the pattern needs a comma on both sides.
                whereString += @" and ','||ColorCodeList like '%,' || @specsCode || ',%'";
                parameters.Add(new SQLiteParameter("@specsCode", specsCode));
            }
            //尺码

            if (!string.IsNullOrEmpty(specsType) && string.Compare(specsType, "SZ", true) == 0 && !string.IsNullOrEmpty(specsCode))
            {
                whereString += @" and ','||SizeCodeList like '%,' || @specsCode || ',%'";
                parameters.Add(new SQLiteParameter("@specsCode", specsCode));
            }
            // CL and SZ exclude each other, so @specsCode and @groupId are each added at most
            // once. The group filter uses SizeGroupId for sizes and ColorGroupId for colours.
            if (!string.IsNullOrEmpty(specsType) && string.Compare(specsType, "SZ", true) == 0 && !string.IsNullOrEmpty(groupId))
            {
                whereString += @" and SizeGroupId = @groupId ";
                parameters.Add(new SQLiteParameter("@groupId", groupId));
            }
            if (!string.IsNullOrEmpty(specsType) && string.Compare(specsType, "CL", true) == 0 && !string.IsNullOrEmpty(groupId))
            {
                whereString += @" and ColorGroupId = @groupId ";
                parameters.Add(new SQLiteParameter("@groupId", groupId));
            }
            return dal.GetCounts(whereString, parameters.ToArray());
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <returns></returns>
        public ResultModel<List<ItemSpuMaster>> GetItemSpu(string itemCode, string ItemParameter, string status, int pageSize, int pageIndex)
        {
            //SQLI注入
             itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
             ItemParameter = Utils.ReplaceSQLiteCharacters(ItemParameter);
             status = Utils.ReplaceSQLiteCharacters(status);
            string whereString = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Uses Length instead of IsNullOrEmpty, so each value must be non-null after
            // ReplaceSQLiteCharacters. Otherwise the filters are the same as GetResultMoudle's,
            // SelfNum included.
            if (itemCode.Length > 0)
            {
                whereString += @" and (SpuCode like @itemCode ESCAPE '^'  or SpuName like @itemCode ESCAPE '^'  or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^') ";
                parameters.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));
            }
            if (ItemParameter.Length > 0)
            {
                whereString += @" and CateCode like @ItemParameter ESCAPE '^' ";
                parameters.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
            }
            if (status.Length > 0)
            {
                whereString += @" and Status=@status";
                parameters.Add(new SQLiteParameter("@status", status));
            }
            // Pairs the count with one page as GetResultMoudle does, but the page rows come from
            // GetListByPageExend.
            return new ResultModel<List<ItemSpuMaster>>() { TTLCount = GetRecordCounts(whereString, parameters.ToArray()), Data = GetInstance().GetListByPageExend(whereString, parameters.ToArray(), pageSize, pageIndex) };
        }
        /// <summary>
        /// 更新SPU状态
        /// </summary>
        /// <param name="model"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public DBSQLCommand SpuStatusUpdate(ItemSpuMaster model, string Status)
        {
            return dal.SpuStatusUpdate(model, Status);
        }
    }
}
