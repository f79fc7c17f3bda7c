/*
 * Turns DataTable rows into entity lists for limited-time discount items, combo groups, combo
 * items, addition groups and additions, without touching the database itself. Each method walks
 * the table in row order and builds one entity per row, copying columns as text or converting them
 * through DataParse or the framework Parse methods. The discount mapper returns null for a null or
 * empty table, while the other four return an empty list. The combo mappers only require an id
 * column and skip any other column the table lacks, but the discount and addition mappers read
 * every column by name. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TLog;
using DrasaRia.SysManage;
namespace DrasaRia.ItemManage.DAL
{
    public partial class ItemDAL
    {
        #region 限时折扣表
        /// <summary>
        /// 限时折扣表数据表到集合
        /// </summary>
        public List<ItemLimitProm> LimitItemDtToList(DataTable dt)
        {
            // The list stays null unless the table has at least one row, so a null or zero-row
            // table yields null rather than an empty list; callers must null-check, unlike the
            // combo and addition mappers below, which always return a list.
            List<ItemLimitProm> list = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                list = new List<ItemLimitProm>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Every column below is read by name without a Columns.Contains check, so the
                    // source query must select all of them; a missing column makes the DataRow
                    // indexer throw ArgumentException and the whole call fails with no partial
                    // list.
                    DataRow dr = dt.Rows[i];
                    ItemLimitProm limit = new ItemLimitProm();
                    // DBNull values are skipped, leaving the property at whatever default
                    // ItemLimitProm gives it, so a database NULL and a value that was never
                    // selected look the same to callers.
                    if (dr["id"] != DBNull.Value)
                    {
                        limit.id = dr["id"].ToString();
                    }
                    if (dr["storeId"] != DBNull.Value)
                    {
                        limit.storeId = dr["storeId"].ToString();
                    }
                    if (dr["itemPromCode"] != DBNull.Value)
                    {
                        limit.itemPromCode = dr["itemPromCode"].ToString();
                    }
                    if (dr["itemId"] != DBNull.Value)
                    {
                        limit.itemId = dr["itemId"].ToString();
                    }
                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        limit.ItemCode = dr["ItemCode"].ToString();
                    }
                    if (dr["ItemName"] != DBNull.Value)
                    {
                        limit.ItemName = dr["ItemName"].ToString();
                    }
                    // The two price columns, promValue and printNum go through
                    // DataParse.GetDecimal on the column's text form, while the time columns are
                    // kept as whatever ToString produces for the stored value, so their format
                    // depends on the type the provider returned.
                    if (dr["discSalesPrice"] != DBNull.Value)
                    {
                        limit.discSalesPrice = DataParse.GetDecimal(dr["discSalesPrice"].ToString(), 3);
                    }
                    if (dr["limitSalesPrice"] != DBNull.Value)
                    {
                        limit.limitSalesPrice = DataParse.GetDecimal(dr["limitSalesPrice"].ToString(), 3);
                    }
                    if (dr["limitPromStartTime"] != DBNull.Value)
                    {
                        limit.limitPromStartTime = dr["limitPromStartTime"].ToString();
                    }
                    if (dr["limitPromEndTime"] != DBNull.Value)
                    {
                        limit.limitPromEndTime = dr["limitPromEndTime"].ToString();
                    }
                    if (dr["promType"] != DBNull.Value)
                    {
                        limit.promType = dr["promType"].ToString();
                    }
                    if (dr["promValue"] != DBNull.Value)
                    {
                        limit.promValue = DataParse.GetDecimal(dr["promValue"].ToString(), 3);
                    }
                    if (dr["remark"] != DBNull.Value)
                    {
                        limit.remark = dr["remark"].ToString();
                    }
                    if (dr["printNum"] != DBNull.Value)
                    {
                        limit.printNum = DataParse.GetDecimal(dr["printNum"].ToString(), 3);
                    }
                    if (dr["createdTime"] != DBNull.Value)
                    {
                        limit.createdTime = dr["createdTime"].ToString();
                    }
                    if (dr["createdBy"] != DBNull.Value)
                    {
                        limit.createdBy = dr["createdBy"].ToString();
                    }
                    if (dr["isDelete"] != DBNull.Value)
                    {
                        limit.isDelete = DataParse.GetInt(dr["isDelete"].ToString());
                    }
                    if (dr["sysUpdateTime"] != DBNull.Value)
                    {
                        limit.sysUpdateTime = dr["sysUpdateTime"].ToString();
                    }
                    // One entity is added per row in table order, so list index i corresponds to
                    // dt.Rows[i].
                    list.Add(limit);
                }
            }
            return list;
        }
        #endregion

        #region 商品组合项目
        /// <summary>
        /// 商品组合项目集合
        /// </summary>
        public List<ItemComBoGroup> DataTableComboGroupToList(DataTable dt)
        {
            // The list is allocated before the emptiness check, so a null or empty table returns
            // an empty list, never null.
            List<ItemComBoGroup> list = new List<ItemComBoGroup>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ItemComBoGroup model = new ItemComBoGroup();
                    // lineNo defaults to the 1-based row position; for example the third row (i =
                    // 2) gets 3. It is replaced later only when the table has a lineNo column with
                    // a non-null value.
                    model.lineNo = i + 1;
                    // id is the only column read without a Columns.Contains test, so every table
                    // passed in must have an id column; all other columns are optional, which lets
                    // callers pass results of narrower select lists.
                    if (dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    // Each optional column passes two tests: the column must exist in the table
                    // and the row value must not be DBNull. If either fails, the property keeps
                    // the entity's default.
                    if (dt.Columns.Contains("storeId"))
                    {
                        if (dr["storeId"] != DBNull.Value)
                        {
                            model.storeId = dr["storeId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("groupType"))
                    {
                        if (dr["groupType"] != DBNull.Value)
                        {
                            model.groupType = dr["groupType"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("refSpuId"))
                    {
                        if (dr["refSpuId"] != DBNull.Value)
                        {
                            model.refSpuId = dr["refSpuId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("comboName"))
                    {
                        if (dr["comboName"] != DBNull.Value)
                        {
                            model.comboName = dr["comboName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("isFixedNum"))
                    {
                        if (dr["isFixedNum"] != DBNull.Value)
                        {
                            // isFixedNum, mustNum and canDuplicate are read as integers through
                            // DataParse.GetInt here, whereas the item-level mapper below reads
                            // mustNum as a decimal.
                            model.isFixedNum = DataParse.GetInt(dr["isFixedNum"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("mustNum"))
                    {
                        if (dr["mustNum"] != DBNull.Value)
                        {
                            model.mustNum = DataParse.GetInt(dr["mustNum"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("canDuplicate"))
                    {
                        if (dr["canDuplicate"] != DBNull.Value)
                        {
                            model.canDuplicate = DataParse.GetInt(dr["canDuplicate"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("isDelete"))
                    {
                        if (dr["isDelete"] != DBNull.Value)
                        {
                            model.isDelete = DataParse.GetInt(dr["isDelete"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("storeSysCode"))
                    {
                        if (dr["storeSysCode"] != DBNull.Value)
                        {
                            model.storeSysCode = dr["storeSysCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("createdBy"))
                    {
                        if (dr["createdBy"] != DBNull.Value)
                        {
                            model.createdBy = dr["createdBy"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("createdTime"))
                    {
                        if (dr["createdTime"] != DBNull.Value)
                        {
                            model.createdTime = dr["createdTime"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("lastUpdateBy"))
                    {
                        if (dr["lastUpdateBy"] != DBNull.Value)
                        {
                            model.lastUpdateBy = dr["lastUpdateBy"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("lastUpdateTime"))
                    {
                        if (dr["lastUpdateTime"] != DBNull.Value)
                        {
                            model.lastUpdateTime = dr["lastUpdateTime"].ToString();
                        }
                    }
                    // This runs after the positional default, so a stored lineNo wins. For
                    // example, two rows holding lineNo 10 and 20 map to 10 and 20, but without the
                    // column they map to 1 and 2. A DBNull in one row keeps only that row's
                    // positional number.
                    if (dt.Columns.Contains("lineNo"))
                    {
                        if (dr["lineNo"] != DBNull.Value)
                        {
                            model.lineNo = DataParse.GetInt(dr["lineNo"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("batchDelNo"))
                    {
                        if (dr["batchDelNo"] != DBNull.Value)
                        {
                            model.batchDelNo = dr["batchDelNo"].ToString();
                        }
                    }
                    list.Add(model);
                }
            }
            return list;
        }

        /// <summary>  
        /// 商品组合项目集合
        /// </summary>  
        public List<ItemComBo> DataTableComboToList(DataTable dt)
        {
            // Same contract as the group mapper: an empty list for a null or empty table, id as
            // the only mandatory column, and every other column filled only when present and not
            // DBNull.
            List<ItemComBo> list = new List<ItemComBo>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ItemComBo model = new ItemComBo();
                    // The positional default works as in the group mapper and is overridden by a
                    // stored lineNo further down, because that assignment comes after this one.
                    model.lineNo = i + 1;
                    if (dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dt.Columns.Contains("storeId"))
                    {
                        if (dr["storeId"] != DBNull.Value)
                        {
                            model.storeId = dr["storeId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("groupId"))
                    {
                        if (dr["groupId"] != DBNull.Value)
                        {
                            model.groupId = dr["groupId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("groupType"))
                    {
                        if (dr["groupType"] != DBNull.Value)
                        {
                            model.groupType = dr["groupType"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("refSpuId"))
                    {
                        if (dr["refSpuId"] != DBNull.Value)
                        {
                            model.refSpuId = dr["refSpuId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("isMust"))
                    {
                        if (dr["isMust"] != DBNull.Value)
                        {
                            model.isMust = DataParse.GetInt(dr["isMust"].ToString());
                        }
                    }
                    // mustNum and gMustNum are decimals here and use the two-argument
                    // DataParse.GetDecimal, while increasePrice and retailPrice below use the
                    // one-argument form.
                    if (dt.Columns.Contains("mustNum"))
                    {
                        if (dr["mustNum"] != DBNull.Value)
                        {
                            model.mustNum = DataParse.GetDecimal(dr["mustNum"].ToString(), 3);
                        }
                    }
                    if (dt.Columns.Contains("gMustNum"))
                    {
                        if (dr["gMustNum"] != DBNull.Value)
                        {
                            model.gMustNum = DataParse.GetDecimal(dr["gMustNum"].ToString(), 3);
                        }
                    }
                    if (dt.Columns.Contains("increasePrice"))
                    {
                        if (dr["increasePrice"] != DBNull.Value)
                        {
                            model.increasePrice = DataParse.GetDecimal(dr["increasePrice"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("spuId"))
                    {
                        if (dr["spuId"] != DBNull.Value)
                        {
                            model.spuId = dr["spuId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("itemId"))
                    {
                        if (dr["itemId"] != DBNull.Value)
                        {
                            model.itemId = dr["itemId"].ToString();
                        }
                    }
                    // The stored lineNo replaces the positional value set at the top of the loop
                    // only when the column exists and the row value is not DBNull.
                    if (dt.Columns.Contains("lineNo"))
                    {
                        if (dr["lineNo"] != DBNull.Value)
                        {
                            model.lineNo = DataParse.GetInt(dr["lineNo"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("remark"))
                    {
                        if (dr["remark"] != DBNull.Value)
                        {
                            model.remark = dr["remark"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("isDelete"))
                    {
                        if (dr["isDelete"] != DBNull.Value)
                        {
                            model.isDelete = DataParse.GetInt(dr["isDelete"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("storeSysCode"))
                    {
                        if (dr["storeSysCode"] != DBNull.Value)
                        {
                            model.storeSysCode = dr["storeSysCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("createdBy"))
                    {
                        if (dr["createdBy"] != DBNull.Value)
                        {
                            model.createdBy = dr["createdBy"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("createdTime"))
                    {
                        if (dr["createdTime"] != DBNull.Value)
                        {
                            model.createdTime = dr["createdTime"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("batchDelNo"))
                    {
                        if (dr["batchDelNo"] != DBNull.Value)
                        {
                            model.batchDelNo = dr["batchDelNo"].ToString();
                        }
                    }
                    // itemName, retailPrice, isFixedNum and canDuplicate are only filled when the
                    // incoming table carries those columns; otherwise they stay at the entity
                    // defaults.
                    if (dt.Columns.Contains("itemName"))
                    {
                        if (dr["itemName"] != DBNull.Value)
                        {
                            model.itemName = dr["itemName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("retailPrice"))
                    {
                        if (dr["retailPrice"] != DBNull.Value)
                        {
                            model.retailPrice = DataParse.GetDecimal(dr["retailPrice"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("isFixedNum"))
                    {
                        if (dr["isFixedNum"] != DBNull.Value)
                        {
                            model.isFixedNum = DataParse.GetInt(dr["isFixedNum"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("canDuplicate"))
                    {
                        if (dr["canDuplicate"] != DBNull.Value)
                        {
                            model.canDuplicate = DataParse.GetInt(dr["canDuplicate"].ToString());
                        }
                    }
                    // Rows are appended in table order, so the list order follows the query's
                    // ordering.
                    list.Add(model);
                }
            }
            return list;
        }
        #endregion

        #region 商品加料
        /// <summary>  
        /// 加料分组集合
        /// </summary>  
        public List<ItemAdditionGroupMaster> DataTableAdditionGroupToList(DataTable dt)
        {
            // Allocated up front, so a null or zero-row table gives an empty list.
            List<ItemAdditionGroupMaster> list = new List<ItemAdditionGroupMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Every column in this method is read by name with no Columns.Contains test; a
                    // table lacking any of them makes the indexer throw ArgumentException.
                    DataRow dr = dt.Rows[i];
                    ItemAdditionGroupMaster model = new ItemAdditionGroupMaster();
                    // These tests compare against null, not DBNull. The DataRow indexer returns
                    // DBNull.Value for a database NULL, so the tests pass for such values and
                    // ToString turns them into an empty string. String properties therefore end up
                    // "" rather than staying unset.
                    if (dr["id"] != null)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["storeId"] != null)
                    {
                        model.storeId = dr["storeId"].ToString();
                    }
                    if (dr["groupName"] != null)
                    {
                        model.groupName = dr["groupName"].ToString();
                    }
                    if (dr["refSpuId"] != null)
                    {
                        model.refSpuId = dr["refSpuId"].ToString();
                    }
                    if (dr["tradeType"] != null)
                    {
                        model.tradeType = dr["tradeType"].ToString();
                    }
                    // The extra != "" test screens out database NULLs for numeric fields, since
                    // DBNull renders as an empty string. Text that is present but not a plain
                    // integer, such as "1.5", makes int.Parse throw FormatException and aborts the
                    // whole mapping.
                    if (dr["isDelete"] != null && dr["isDelete"].ToString() != "")
                    {
                        model.isDelete = int.Parse(dr["isDelete"].ToString());
                    }
                    if (dr["createdBy"] != null)
                    {
                        model.createdBy = dr["createdBy"].ToString();
                    }
                    if (dr["createdTime"] != null)
                    {
                        model.createdTime = dr["createdTime"].ToString();
                    }
                    if (dr["lastUpdateBy"] != null)
                    {
                        model.lastUpdateBy = dr["lastUpdateBy"].ToString();
                    }
                    if (dr["sysUpdateTime"] != null)
                    {
                        model.sysUpdateTime = dr["sysUpdateTime"].ToString();
                    }
                    // Unlike the combo mappers there is no positional fallback: lineNo keeps the
                    // entity default when the column is NULL or empty.
                    if (dr["lineNo"] != null && dr["lineNo"].ToString() != "")
                    {
                        model.lineNo = int.Parse(dr["lineNo"].ToString());
                    }
                    if (dr["batchDelNo"] != null)
                    {
                        model.batchDelNo = dr["batchDelNo"].ToString();
                    }
                    if (dr["isSingleSel"] != null && dr["isSingleSel"].ToString() != "")
                    {
                        model.isSingleSel = int.Parse(dr["isSingleSel"].ToString());
                    }
                    // selectMode is a string but still gets the non-empty test, so a NULL or empty
                    // value leaves the entity's default instead of overwriting it with "".
                    if (dr["selectMode"] != null && dr["selectMode"].ToString() != "")
                    {
                        model.selectMode = dr["selectMode"].ToString();
                    }
                    list.Add(model);
                }
            }
            return list;
        }

        /// <summary>  
        /// 加料集合
        /// </summary>  
        public List<ItemAdditionMaster> DataTableAdditionToList(DataTable dt)
        {
            // Returns an empty list, never null, for a null or zero-row table.
            List<ItemAdditionMaster> list = new List<ItemAdditionMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ItemAdditionMaster model = new ItemAdditionMaster();
                    // As in the group mapper, the null tests let DBNull through, so NULL string
                    // columns map to "". The numeric columns rely on the != "" guard to skip them.
                    if (dr["id"] != null)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["storeId"] != null)
                    {
                        model.storeId = dr["storeId"].ToString();
                    }
                    if (dr["groupId"] != null)
                    {
                        model.groupId = dr["groupId"].ToString();
                    }
                    if (dr["refSpuId"] != null)
                    {
                        model.refSpuId = dr["refSpuId"].ToString();
                    }
                    if (dr["additionName"] != null)
                    {
                        model.additionName = dr["additionName"].ToString();
                    }
                    // decimal.Parse uses the current culture. For example "12.50" becomes 12.50
                    // under a culture with a dot separator, a NULL price is skipped because its
                    // text is empty, and malformed text throws FormatException.
                    if (dr["price"] != null && dr["price"].ToString() != "")
                    {
                        model.price = decimal.Parse(dr["price"].ToString());
                    }
                    if (dr["itemId"] != null)
                    {
                        model.itemId = dr["itemId"].ToString();
                    }
                    if (dr["itemCode"] != null)
                    {
                        model.itemCode = dr["itemCode"].ToString();
                    }
                    // lineNo has no positional default here; a NULL leaves the entity's own
                    // default.
                    if (dr["lineNo"] != null && dr["lineNo"].ToString() != "")
                    {
                        model.lineNo = int.Parse(dr["lineNo"].ToString());
                    }
                    if (dr["isDelete"] != null && dr["isDelete"].ToString() != "")
                    {
                        model.isDelete = int.Parse(dr["isDelete"].ToString());
                    }
                    if (dr["createdBy"] != null)
                    {
                        model.createdBy = dr["createdBy"].ToString();
                    }
                    if (dr["createdTime"] != null)
                    {
                        model.createdTime = dr["createdTime"].ToString();
                    }
                    if (dr["sysUpdateTime"] != null)
                    {
                        model.sysUpdateTime = dr["sysUpdateTime"].ToString();
                        
                    }
                    if (dr["batchDelNo"] != null)
                    {
                        model.batchDelNo = dr["batchDelNo"].ToString();
                    }
                    if (dr["chargeType"] != null)
                    {
                        model.chargeType = dr["chargeType"].ToString();
                    }
                    // isMustSel follows the int.Parse pattern, while mustSelNum below uses
                    // decimal.Parse, so a fractional count such as "0.5" is accepted there but
                    // would throw if it reached one of the integer fields.
                    if (dr["isMustSel"] != null && dr["isMustSel"].ToString() != "")
                    {
                        model.isMustSel = int.Parse(dr["isMustSel"].ToString());
                    }
                    if (dr["mustSelNum"] != null && dr["mustSelNum"].ToString() != "")
                    {
                        model.mustSelNum = decimal.Parse(dr["mustSelNum"].ToString());
                    }
                    // One entity per row, appended in table order; an exception in any row
                    // discards the whole list.
                    list.Add(model);
                }
            }
            return list;
        }
        #endregion
    }
}
