/*
 * Builds SQL condition fragments and SQLite parameter lists for item searches, then hands them to
 * data-access methods that count and page the matching rows. Each search starts from an empty
 * condition string and appends clauses that begin with AND, so the fragment can follow a condition
 * already in the query. Keyword text is bound through named parameters, and ToInParameters expands
 * comma-separated id lists into one named parameter per value. Several ResultModel methods pair a
 * record count with a page of ItemMaster rows, both computed from the same fragment and
 * parameters, so the total and the page reflect one filter. The remaining methods pass
 * caller-supplied conditions to the data layer and turn the first returned table into ItemMaster
 * lists or single values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 档案管理业务逻辑
    /// </summary>
    public partial class ItemBLL
    {
        /// <summary>
        /// 档案管理查询
        /// </summary>
        /// <param name="itemCode">商品信息</param>
        /// <param name="ItemParameter">查询参数</param>
        /// <param name="otype">查询类型</param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        public ResultModel<List<ItemMaster>> GetResultMoudle(string itemCode, string ItemParameter, string otype, int pageSize, int pageIndex)
        {
            // Both search strings go through Utils.ReplaceSQLiteCharacters before they are wrapped
            // in wildcards. Every LIKE in this method names '^' as its escape character.
            itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
            ItemParameter = Utils.ReplaceSQLiteCharacters(ItemParameter);
            string strOption = string.Empty;
            List<SQLiteParameter> parmList = new List<SQLiteParameter>();
            // A non-empty itemCode is matched as a substring against eight columns at once. For
            // example, "ab" binds "%ab%", so an item whose PYCode contains ab qualifies even if
            // its ItemCode does not.
            if (!string.IsNullOrEmpty(itemCode))
            {
                strOption +=
                    " and (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or  FullName like @itemCode ESCAPE '^' or BrandId like @itemCode ESCAPE '^' or CategoryId like @itemCode ESCAPE '^'  or VendorId like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^') ";
                parmList.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));

            }
            // otype chooses the single column that ItemParameter narrows. A null otype, or one
            // that matches none of the three labels, adds no condition, and ItemParameter is then
            // ignored.
            if (!string.IsNullOrEmpty(otype))
            {
                if (string.Compare(otype, "类别", true) == 0)
                {
                    // Category filtering is a prefix match. ItemParameter "01" binds "01%", which
                    // also selects codes such as "0102".
                    if (!string.IsNullOrEmpty(ItemParameter))
                    {
                        strOption += " and CateCode like @ItemParameter ESCAPE '^' ";
                        parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
                else if (string.Compare(otype, "品牌", true) == 0)
                {
                    // Unlike the category branch, a brand value of "0" is treated as no filter.
                    // The vendor branch below does the same.
                    if (!string.IsNullOrEmpty(ItemParameter) && ItemParameter != "0")
                    {
                        strOption += " and  BrandId like @ItemParameter ESCAPE '^'";
                        parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
                else if (string.Compare(otype, "供应商", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter) && ItemParameter != "0")
                    {
                        strOption += " and  VendorId like @ItemParameter ESCAPE '^' ";
                        parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
            }

            // Count and page are built from the same fragment. ToArray is called once for each
            // query, so each call gets its own array over the same parameter objects.
            ResultModel<List<ItemMaster>> resultData = new ResultModel<List<ItemMaster>>
            {
                TTLCount = this.GetRecordCounts(strOption, parmList.ToArray()),
                Data = getInstance().GetListByPage(strOption, parmList.ToArray(), pageSize, pageIndex)
            };
            return resultData;
        }

        /// <summary>
        /// 档案管理查询
        /// </summary>
        /// <param name="itemCode">商品信息</param>
        /// <param name="ItemParameter">查询条件</param>
        /// <param name="otype">查询类型</param>
        /// <param name="pageSize">查询条数</param>
        /// <param name="pageIndex">查询页数</param>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetPrintItemResultMoudle(string itemCode, string ItemParameter, string otype, int pageSize, int pageIndex, string orderType, bool IsMultiPackage, bool isColor)
        {
            ItemParameter = Utils.ReplaceSQLiteCharacters(ItemParameter);
            string strOption = string.Empty;
            List<SQLiteParameter> parmList = new List<SQLiteParameter>();
            // A non-empty itemCode matches as a substring against the item's own columns or
            // against any non-deleted alternate code in POS_ItemMultiCode linked by ItemId. The
            // fragment refers to k.Id, so it only fits a query in which k names the item row.
            if (!string.IsNullOrEmpty(itemCode))
            {
                // The isColor variant differs only by also matching SpuCode. The rest of the
                // condition text is the same.
                if (isColor)
                {
                    strOption +=
                   " and (ItemCode like @itemCode ESCAPE '^'  or SpuCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or  FullName like @itemCode ESCAPE '^' or BrandId like @itemCode ESCAPE '^' or CategoryId like @itemCode ESCAPE '^'  or VendorId like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^' OR k.Id IN ( SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode LIKE @itemCode AND IsDelete = 0 )) ";

                }
                else
                {
                    strOption +=
                   " and (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or  FullName like @itemCode ESCAPE '^' or BrandId like @itemCode ESCAPE '^' or CategoryId like @itemCode ESCAPE '^'  or VendorId like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^' OR k.Id IN ( SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode LIKE @itemCode AND IsDelete = 0 )) ";

                }
                // One @itemCode parameter serves every occurrence of the name in either variant.
                parmList.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));

            }

            // otype is handled as in GetResultMoudle: a prefix match on CateCode, BrandId or
            // VendorId, with "0" ignored for brand and vendor.
            if (!string.IsNullOrEmpty(otype))
            {
                if (string.Compare(otype, "类别", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter))
                    {
                        strOption += " and CateCode like @ItemParameter ESCAPE '^' ";
                        parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
                else if (string.Compare(otype, "品牌", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter) && ItemParameter != "0")
                    {
                        strOption += " and  BrandId like @ItemParameter ESCAPE '^'";
                        parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
                else if (string.Compare(otype, "供应商", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter) && ItemParameter != "0")
                    {
                        strOption += " and  VendorId like @ItemParameter ESCAPE '^' ";
                        parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
            }

            // Restricts results to rows flagged IsMultiPackage '1' with ItemType 'G'. The clause
            // uses literals, so it needs no parameter.
            if (IsMultiPackage)
            {
                strOption += " and IsMultiPackage='1' AND ItemType='G'";
            }
            // orderType goes only to the page query; the count is computed without it.
            ResultModel<List<ItemMaster>> resultData = new ResultModel<List<ItemMaster>>
            {
                TTLCount = this.GetRecordCounts(strOption, parmList.ToArray()),
                Data = getInstance().GetPrintItemListByPage(strOption, parmList.ToArray(), pageSize, pageIndex, orderType)
            };

            return resultData;
        }
        /// <summary>
        ///  根据Ids获取数据
        /// </summary>
        /// <param name="strIds">商品信息</param>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetResultMoudlePrint(string strIds)
        {
            // strIds is a comma-separated id list. ToInParameters turns "5,'7'" into "@id0,@id1",
            // bound to "5" and "7". A null or empty strIds adds no filter at all.
            string strOption = string.Empty;
            List<SQLiteParameter> parmList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(strIds))
            {
                strOption += " and id in(" + ToInParameters(strIds, "@id", parmList) + ") ";
            }
            // Requests page 1 with a page size of 1000 through GetListByPageYun. TTLCount is not
            // set by this method.
            ResultModel<List<ItemMaster>> resultData = new ResultModel<List<ItemMaster>>
            {
                Data = getInstance().GetListByPageYun(strOption, parmList.ToArray(), 1000, 1)
            };
            return resultData;
        }

        /// <summary>
        /// 条码管理查询
        /// </summary>
        /// <param name="itemCode">简码/条码/拼音</param>
        /// <param name="typeCode">商品类型节点</param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        public ResultModel<List<ItemMaster>> GetBarCodeMoudle(string itemCode, string typeCode, int pageSize, int pageIndex, bool isNoPLU, string VenDorId)
        {
            // parameterList stays null until a filter needs a parameter. Each later step copies it
            // into a list, appends to the list and converts it back, because an array cannot grow.
            string strOption = string.Empty;
            SQLiteParameter[] parameterList = null;
            // Keyword search here covers only ItemCode, ItemName and PYCode, as a substring match.
            if (!string.IsNullOrEmpty(itemCode))
            {
                strOption =
                    " and (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^') ";
                parameterList = new SQLiteParameter[]
                {
                    new SQLiteParameter("@itemCode", DbType.String, 50)
                    {
                        Value = "%" + Utils.ReplaceSQLiteCharacters(itemCode) + "%"
                    }
                };
            }
            // typeCode is a comma-separated list of category ids. The recursive CTE starts from
            // those ids and repeatedly adds rows whose PId equals an id already collected. An item
            // therefore qualifies when its CategoryId is a given category or any descendant: with
            // id 3, child 8 and grandchild 12, CategoryId 3, 8 or 12 passes. UNION discards rows
            // already collected, which ends the recursion even if PId links form a loop.
            if (!string.IsNullOrEmpty(typeCode))
            {
                List<SQLiteParameter> typeParameters = parameterList == null ? new List<SQLiteParameter>() : new List<SQLiteParameter>(parameterList);
                // The generated names @typeCode0, @typeCode1 and so on do not collide with
                // @itemCode or @VenDorId in the same statement.
                string typeIds = ToInParameters(typeCode, "@typeCode", typeParameters);
                parameterList = typeParameters.ToArray();
                strOption += string.Format(
                    " and EXISTS(SELECT Id FROM	(with recursive Category ( Id, PId, CateName ) AS (SELECT Id,PId,CateName FROM	POS_Category WHERE	Id in( {0} ) UNION SELECT a.Id,	a.PId,a.CateName FROM	POS_Category a,Category b WHERE	b.id = a.pId) SELECT	Id,	PId,	CateName FROM	Category) dd where CategoryId = dd.id) ",
                    typeIds);
            }
            // These conditions apply on every call: ItemCode must be five characters long and cast
            // to a positive number, MeasureFlag must be Z or S, and Status must be 0, 3 or 5. For
            // example, "00123" passes, "00000" fails the cast test and "123456" fails the length
            // test.
            strOption += @" and LENGTH(itemcode) =5 and cast(ItemCode as SIGNED)>0 and MeasureFlag in('Z','S') and Status in('0','3','5') ";
            // isNoPLU keeps only rows whose ElecPLU is null or an empty string.
            if (isNoPLU)
            {
                strOption += @"and (ElecPLU is null or ElecPLU ='')";
            }

            // VenDorId is an exact match, unlike the vendor prefix matches elsewhere in this
            // class.
            if (!String.IsNullOrEmpty(VenDorId))
            {
                strOption += @" and VendorId = @VenDorId";
                List<SQLiteParameter> vendorParameters = parameterList == null ? new List<SQLiteParameter>() : new List<SQLiteParameter>(parameterList);
                vendorParameters.Add(new SQLiteParameter("@VenDorId", VenDorId));
                parameterList = vendorParameters.ToArray();
            }
            // parameterList reaches both queries as null when itemCode, typeCode and VenDorId are
            // all empty.
            ResultModel<List<ItemMaster>> resultData = new ResultModel<List<ItemMaster>>
            {
                TTLCount = GetRecordCounts(strOption, parameterList),
                Data = getInstance().GetListByPage(strOption, parameterList, pageSize, pageIndex)
            };

            return resultData;
        }
        /// <summary>
        /// 档案管理查询
        /// </summary>
        /// <param name="itemCode">查询信息</param>
        /// <param name="ItemParameter">查询参数</param>
        /// <param name="pageSize">记录条数</param>
        /// <param name="pageIndex">读取页数</param>
        public DataTable GetResultDataTable(string itemCode, string ItemParameter, string IsStatus, string IsEnjoyVIPPrice, string IsPoint, string isFree, string ItemType, int pageSize, int pageIndex, string selectType, string SortColumn = null, int Sortding = 0, bool AccurateQuery = false)
        {
            itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
            ItemParameter = Utils.ReplaceSQLiteCharacters(ItemParameter);
            string _selectType = selectType;
            string strOption = string.Empty;
            List<SQLiteParameter> parmList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(itemCode))
            {
                // AccurateQuery switches from a substring match on eight columns to an exact match
                // on ItemCode or on a non-deleted alternate code in POS_ItemMultiCode. The exact
                // branch binds itemCode without wildcards.
                if (!AccurateQuery)
                {
                    strOption +=
                       " and (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or  FullName like @itemCode ESCAPE '^' or BrandId like @itemCode ESCAPE '^' or CategoryId like @itemCode ESCAPE '^'  or VendorId like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^') ";
                    parmList.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));
                }
                else
                {
                    strOption += " and(ItemCode = @itemCode or K.Id = (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode = @itemCode AND IsDelete = 0) ) ";
                    parmList.Add(new SQLiteParameter("@itemCode", itemCode));
                }

            }

            // The selectType codes A, B and C are compared case-sensitively and select a prefix
            // match on CateCode, BrandId or VendorId. Any other value leaves ItemParameter unused.
            // No value means "all" here, so "0" filters for ids that start with 0.
            if (_selectType == "A")
            {
                if (!string.IsNullOrEmpty(ItemParameter))
                {
                    strOption += " and (CateCode like @ItemParameter ESCAPE '^') ";
                    parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                }
            }
            else if (_selectType == "B")
            {
                if (!string.IsNullOrEmpty(ItemParameter))
                {
                    strOption += " and (BrandId like @ItemParameter ESCAPE '^') ";
                    parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                }
            }
            else if (_selectType == "C")
            {
                if (!string.IsNullOrEmpty(ItemParameter))
                {
                    strOption += " and (VendorId like @ItemParameter ESCAPE '^') ";
                    parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                }
            }
            // Each flag filter is applied only when its string is non-empty. It compares the
            // column for equality with the string as given.
            if (!string.IsNullOrEmpty(IsStatus))
            {
                strOption += " and status=@IsStatus";
                parmList.Add(new SQLiteParameter("@IsStatus", IsStatus));
            }
            if (!string.IsNullOrEmpty(IsEnjoyVIPPrice))
            {
                strOption += " and IsEnjoyVIPPrice=@IsEnjoyVIPPrice";
                parmList.Add(new SQLiteParameter("@IsEnjoyVIPPrice", IsEnjoyVIPPrice));
            }
            if (!string.IsNullOrEmpty(IsPoint))
            {
                strOption += " and IsPoint=@IsPoint";
                parmList.Add(new SQLiteParameter("@IsPoint", IsPoint));
            }
            if (!string.IsNullOrEmpty(isFree))
            {
                strOption += " and IsFree=@isFree";
                parmList.Add(new SQLiteParameter("@isFree", isFree));
            }

            if (!string.IsNullOrEmpty(ItemType))
            {
                // ItemType "Z", in either case, filters on MeasureFlag instead of ItemType. The
                // bound value keeps the caller's casing, so "z" binds "z".
                if (string.Compare(ItemType, "Z", true) == 0)
                {
                    strOption += " and MeasureFlag=@ItemType";
                    parmList.Add(new SQLiteParameter("@ItemType", ItemType));
                }
                else
                {
                    strOption += " and ItemType=@ItemType";
                    parmList.Add(new SQLiteParameter("@ItemType", ItemType));
                }

            }

            // Passes SortColumn and Sortding through to the data layer and returns only the first
            // table. This method computes no total count.
            return this.dal.GetListByPage(strOption, parmList.ToArray(), pageSize, pageIndex, SortColumn, Sortding).Tables[0];

        }

        /// <summary>
        /// 校验商品档案
        /// </summary>
        /// <param name="model">商品档案</param>
        /// <param name="operatestatus">操作类型</param>
        /// <returns>返回结果</returns>
        public ResultModel<string> Operate(ItemMaster model, string operatestatus)
        {
            // Checks run in order, and the first failure returns at once with ErrorMessage set. A
            // model that passes every check comes back without ErrorMessage being assigned here.
            string strOption = string.Empty;
            SQLiteParameter[] parameterList = null;
            //初始化结果对象
            ResultModel<string> resultMoudle = new ResultModel<string>();
            if (model == null)
            {
                resultMoudle.ErrorMessage = "数据不允许为空";
                return resultMoudle;
            }
            if (string.IsNullOrEmpty(model.ItemCode))
            {
                resultMoudle.ErrorMessage = "商品编码不允许为空";
                return resultMoudle;
            }
            if (string.IsNullOrEmpty(model.ItemName))
            {
                resultMoudle.ErrorMessage = "商品名称不允许为空";
                return resultMoudle;
            }
            // Only the exact value "Add" triggers the duplicate check, because String.Equals
            // compares ordinally and case-sensitively. Any other operation value skips the check.
            if (operatestatus.Equals("Add"))
            {
                strOption = " and ItemCode=@nameOrCode ";
                parameterList = new SQLiteParameter[]
                    {
                        new SQLiteParameter("@nameOrCode", DbType.String, 30) { Value = model.ItemCode.ToString() }
                    };
                // TTLCount holds the number of rows that already use this ItemCode, so a caller
                // sees a count of 1 or more together with the duplicate message.
                resultMoudle.TTLCount = GetRecordCount(strOption, parameterList);
                if (resultMoudle.TTLCount >= 1)
                {
                    resultMoudle.ErrorMessage = "商品条码已存在";
                    return resultMoudle;
                }
            }
            return resultMoudle;
        }
        /// <summary>
        /// 是否存在商品
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public bool JudgeItem(string itemid)
        {
            return dal.JudgeItem(itemid);
        }
        #region 获取商品

        /// <summary>
        /// 获取商品档案
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="orderbyStr"></param>
        /// <returns></returns>
        public List<ItemMaster> GetListByPages(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, params string[] orderbyStr)
        {
            // Runs dal.GetListItemStock with orderbyStr passed through unchanged, then converts
            // only the first table into ItemMaster objects.
            global::System.Data.DataSet ds = this.dal.GetListItemStock(strWhere, parameter, pageSize, pageIndex, orderbyStr);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据Id获取商品档案
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<ItemMaster> GetListByIdPages(string strWhere, SQLiteParameter[] parameter)
        {
            // GetListByIdPages, GetListByIdIsMultiPackage and GetListByIdItemType all call
            // dal.GetListItemStockId in the same way. Their results differ only by the strWhere
            // and parameters that callers pass.
            global::System.Data.DataSet ds = this.dal.GetListItemStockId(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        public List<ItemMaster> GetWeightCountItemList(string strWhere, SQLiteParameter[] parameter)
        {
            // Follows the same path as the other list readers: the first table of the returned
            // DataSet is converted into ItemMaster objects.
            global::System.Data.DataSet ds = this.dal.GetWeightCountItemList(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据商品Id查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<ItemMaster> GetListByIdQty(string strWhere, SQLiteParameter[] parameter)
        {
            global::System.Data.DataSet ds = this.dal.GetListByIdQty(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取商品最大编码
        /// </summary>
        public string GetLocalMaxCode(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns the itemCode column of the first row as text, or an empty string when the
            // data layer returns no DataSet.
            global::System.Data.DataSet ds = this.dal.GetLocalMaxCode(strWhere, parameter);
            if (ds != null)
            {
                return ds.Tables[0].Rows[0]["itemCode"].ToString();
            }
            return "";
        }


        /// <summary>
        /// 获取商品最大自编号
        /// </summary>
        public string GetLocalMaxSelfNum(string strWhere, SQLiteParameter[] parameter)
        {
            // Same pattern as GetLocalMaxCode, reading the selfNum column.
            global::System.Data.DataSet ds = this.dal.GetLocalMaxSelfNum(strWhere, parameter);
            if (ds != null)
            {
                return ds.Tables[0].Rows[0]["selfNum"].ToString();
            }
            return "";
        }

        /// <summary>
        /// 获取本地服装商品最大编码
        /// </summary>
        public string GetLocalClothingMaxCode(string strWhere, SQLiteParameter[] parameter)
        {
            // Same pattern as GetLocalMaxCode, reading the SpuCode column.
            global::System.Data.DataSet ds = this.dal.GetLocalClothingMaxCode(strWhere, parameter);
            if (ds != null)
            {
                return ds.Tables[0].Rows[0]["SpuCode"].ToString();
            }
            return "";
        }
        /// <summary>
        ///  根据ids获取商品档案是否多包装商品
        /// </summary>
        public List<ItemMaster> GetListByIdIsMultiPackage(string strWhere, SQLiteParameter[] parameter)
        {
            // Uses the same data-layer query as GetListByIdPages; the multi-package condition must
            // come from the caller's strWhere.
            global::System.Data.DataSet ds = this.dal.GetListItemStockId(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据商品ids获取FreshFoodSettingCategory中ItemType的类型
        /// </summary>
        public List<ItemMaster> GetListByIdItemType(string strWhere, SQLiteParameter[] parameter)
        {
            // Uses the same data-layer query as GetListByIdPages; any item-type condition must
            // come from the caller's strWhere.
            global::System.Data.DataSet ds = this.dal.GetListItemStockId(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 商品管理-商品列表
        /// </summary>
        /// <param name="itemCode">商品信息</param>
        /// <param name="ItemParameter">查询参数</param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        public ResultModel<List<ItemMaster>> GetItemResultMoudle(string itemCode, string itemType, string IsOk, string itemName, string ItemParameter, string otype, int pageSize, int pageIndex)
        {
            string strOption = string.Empty;
            List<SQLiteParameter> parmList = new List<SQLiteParameter>();
            // All five strings go through Utils.ReplaceSQLiteCharacters first. This includes
            // itemType, IsOk and itemName, which are later compared by equality rather than LIKE.
            itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
            itemType = Utils.ReplaceSQLiteCharacters(itemType);
            IsOk = Utils.ReplaceSQLiteCharacters(IsOk);
            itemName = Utils.ReplaceSQLiteCharacters(itemName);
            ItemParameter = Utils.ReplaceSQLiteCharacters(ItemParameter);

            // Keyword search here leaves out BrandId, CategoryId and VendorId. It adds a substring
            // match on non-deleted alternate codes in POS_ItemMultiCode.
            if (!string.IsNullOrEmpty(itemCode))
            {
                strOption =
                    " AND (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or  FullName like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^' or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @itemCode AND IsDelete=0 )) ";

                parmList.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));

            }
            // Unlike GetResultMoudle, brand and vendor values of "0" are applied here as prefix
            // filters.
            if (!string.IsNullOrEmpty(otype))
            {
                if (string.Compare(otype, "类别", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter))
                    {
                        strOption += " and CateCode like @ItemParameter ESCAPE '^' ";
                        parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
                else if (string.Compare(otype, "品牌", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter))
                    {
                        strOption += " and  BrandId like @ItemParameter ESCAPE '^'";
                        parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
                else if (string.Compare(otype, "供应商", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter))
                    {
                        strOption += " and VendorId like @ItemParameter ESCAPE '^'";
                        parmList.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
            }
            // IsOk decides whether itemType is included or excluded. "Yes", in any case, requires
            // ItemType to equal itemType. Any other value, including null, requires ItemType to
            // differ.
            if (!string.IsNullOrEmpty(itemType))
            {
                if (string.Compare(IsOk, "Yes", true) == 0)
                {
                    strOption += " AND ItemType=@itemType";
                }
                else
                {
                    strOption += " AND ItemType!=@itemType";
                }
                parmList.Add(new SQLiteParameter("@itemType", itemType));
            }
            if (!string.IsNullOrEmpty(itemName))
            {
                // A non-empty itemName excludes multi-package items, the item whose ItemCode
                // equals itemName, and any item listed in non-deleted pos_itemcommeal rows. The
                // value is compared with ItemCode, not with a name column.
                strOption += " AND (IsMultiPackage=0 OR ifnull(IsMultiPackage,0)=0) AND ItemCode!=@itemName AND ID NOT IN(SELECT ItemId from pos_itemcommeal WHERE IsDelete=0)";
                parmList.Add(new SQLiteParameter("@itemName", itemName));

            }
            ResultModel<List<ItemMaster>> resultData = new ResultModel<List<ItemMaster>>();
            // The total comes from GetRecordCount and the page from GetListByPages, both over the
            // same fragment and parameters.
            resultData.TTLCount = GetRecordCount(strOption, parmList.ToArray());
            resultData.Data = getInstance().GetListByPages(strOption, parmList.ToArray(), pageSize, pageIndex);
            return resultData;
        }
        /// <summary>
        /// 通过以上的条件获得实体对应的商品
        /// </summary>
        /// <param name="strKeyword">商品信息</param>
        /// <param name="pageSize">每页的数量</param>
        /// <param name="pageIndex">页号</param>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetDataByItemkey(string strKeyword, string shoppeId, int pageSize, int pageIndex, string strCateId, string skuItemAccurate, string strOther, params string[] orderbyStr)
        {
            // skuItemAccurate chooses the match mode. "0" is a substring match on several columns,
            // and "1" is an exact match on ItemCode, SelfNum or alternate codes. "2" requires an
            // exact code for MeasureFlag P or J and allows a substring match for Z or S. Any other
            // value requires exact matches for both groups. Every mode also requires Status 0, 3
            // or 5.
            List<SQLiteParameter> lstparamter = new List<SQLiteParameter>();
            string stroption = string.Empty;
            if (!string.IsNullOrEmpty(strKeyword))
            {
                // When strCateId is given, each mode also excludes items whose CateId is in that
                // comma-separated list. The @cateId parameters are added before the keyword
                // parameters; the order does not matter because every parameter is named.
                if (!String.IsNullOrEmpty(strCateId))
                {
                    string cateIds = ToInParameters(strCateId, "@cateId", lstparamter);
                    if (skuItemAccurate == "0")
                    {
                        stroption = @" AND (ItemCode like @keyword ESCAPE '^' or ItemName like @keyword ESCAPE '^'  or SelfNum like @keyword ESCAPE '^' or PYCode like @keyword ESCAPE '^' or SpuCode LIKE @keyword ESCAPE '^' or WholePrice1 LIKE @keyword ESCAPE '^' ) AND Status in('0','3','5') AND CateId not in(" + cateIds + ")  ";
                        lstparamter.Add(new SQLiteParameter("@keyword", "%" + Utils.ReplaceSQLiteCharacters(strKeyword) + "%"));
                    }
                    else if (skuItemAccurate == "1")
                    {
                        stroption = @" AND (ItemCode=@keyword or SelfNum=@keyword or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@keyword AND IsDelete=0)) AND Status in('0','3','5') AND CateId not in(" + cateIds + ")  ";
                        lstparamter.Add(new SQLiteParameter("@keyword", Utils.ReplaceSQLiteCharacters(strKeyword)));//商品编码
                    }
                    else if (skuItemAccurate == "2")
                    {
                        // Example for mode 2 with keyword "123": a P or J item must have ItemCode
                        // or SelfNum exactly "123". A Z or S item qualifies when any listed
                        // column, WholePrice1 included, contains "123". @keyword0 carries the
                        // exact form and @keyword the wildcard form.
                        stroption = @" AND(((ItemCode=@keyword0 OR SelfNum = @keyword0) AND Status in('0','3','5') AND MeasureFlag IN('P', 'J') AND CateId not in(" + cateIds + ") ) OR((ItemCode LIKE @keyword ESCAPE '^'  OR ItemName LIKE @keyword ESCAPE '^'  OR PYCode LIKE @keyword ESCAPE '^'  OR SelfNum LIKE @keyword ESCAPE '^'  OR SpuCode LIKE @keyword ESCAPE '^'  or WholePrice1 LIKE @keyword ESCAPE '^'  OR Id IN ( SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode LIKE @keyword ESCAPE '^' AND IsDelete = 0 )) AND MeasureFlag IN('Z', 'S') AND Status in ('0','3','5') AND CateId not in(" + cateIds + ") ))  ";
                        lstparamter.Add(new SQLiteParameter("@keyword0", Utils.ReplaceSQLiteCharacters(strKeyword)));//商品编码
                        lstparamter.Add(new SQLiteParameter("@keyword", "%" + Utils.ReplaceSQLiteCharacters(strKeyword) + "%"));
                    }
                    else
                    {
                        stroption = @" AND(((ItemCode=@keyword0 OR SelfNum = @keyword0) AND Status in('0','3','5') AND MeasureFlag IN('P', 'J') AND CateId not in(" + cateIds + ") ) OR((ItemCode = @keyword  OR ItemName = @keyword  OR PYCode = @keyword OR SelfNum = @keyword  OR SpuCode = @keyword ) AND MeasureFlag IN('Z', 'S') AND Status in('0','3','5') AND CateId not in(" + cateIds + ") ))  ";
                        lstparamter.Add(new SQLiteParameter("@keyword0", Utils.ReplaceSQLiteCharacters(strKeyword)));//商品编码
                        lstparamter.Add(new SQLiteParameter("@keyword", Utils.ReplaceSQLiteCharacters(strKeyword)));
                    }
                }
                else if (skuItemAccurate == "0")
                {
                    // Without a category list, mode 0 also searches non-deleted alternate codes in
                    // POS_ItemMultiCode, which the category-filtered mode 0 does not.
                    stroption = @" AND (ItemCode like @keyword ESCAPE '^'  or ItemName like @keyword ESCAPE '^'   or SelfNum like @keyword ESCAPE '^'   or PYCode like @keyword ESCAPE '^'  or SpuCode LIKE @keyword  or WholePrice1 LIKE @keyword ESCAPE '^'   or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @keyword ESCAPE '^' AND IsDelete=0 ) ) AND Status in('0','3','5')  ";
                    lstparamter.Add(new SQLiteParameter("@keyword", "%" + Utils.ReplaceSQLiteCharacters(strKeyword) + "%"));
                }
                else if (skuItemAccurate == "1")
                {
                    stroption = @" AND (ItemCode=@keyword or SelfNum=@keyword or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@keyword AND IsDelete=0)) AND Status in('0','3','5')  ";
                    lstparamter.Add(new SQLiteParameter("@keyword", Utils.ReplaceSQLiteCharacters(strKeyword)));//商品编码
                }
                else if (skuItemAccurate == "2")
                {
                    stroption = @" AND (((ItemCode=@keyword0 OR SelfNum=@keyword0) AND Status in('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) ) OR (( ItemCode LIKE @keyword ESCAPE '^'  OR ItemName LIKE @keyword ESCAPE '^'  OR PYCode LIKE @keyword ESCAPE '^'  OR SelfNum LIKE @keyword ESCAPE '^'  OR SpuCode LIKE @keyword ESCAPE '^'  or WholePrice1 LIKE @keyword ESCAPE '^'  OR Id IN ( SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode LIKE @keyword ESCAPE '^' AND IsDelete = 0 ) ) AND Status in ('0','3','5') AND MeasureFlag IN ( 'Z', 'S' ))) ";
                    lstparamter.Add(new SQLiteParameter("@keyword0", Utils.ReplaceSQLiteCharacters(strKeyword)));//商品编码
                    lstparamter.Add(new SQLiteParameter("@keyword", "%" + Utils.ReplaceSQLiteCharacters(strKeyword) + "%"));
                }
                else
                {
                    stroption = @" AND (((ItemCode=@keyword0 OR SelfNum=@keyword0) AND Status in('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) ) OR (( ItemCode = @keyword  OR ItemName = @keyword  OR PYCode = @keyword  OR SelfNum = @keyword  OR SpuCode = @keyword ) AND Status in('0','3','5') AND MeasureFlag IN ( 'Z', 'S' ))) ";
                    lstparamter.Add(new SQLiteParameter("@keyword0", Utils.ReplaceSQLiteCharacters(strKeyword)));//商品编码
                    lstparamter.Add(new SQLiteParameter("@keyword", Utils.ReplaceSQLiteCharacters(strKeyword)));
                }
            }
            // shoppeId is a comma-separated list expanded into @shoppeId0, @shoppeId1 and so on.
            // This filter is added even when no keyword is given.
            if (shoppeId != null && !string.IsNullOrEmpty(shoppeId))
            {
                stroption += " AND shoppeId in (" + ToInParameters(shoppeId, "@shoppeId", lstparamter) + ")";//门店
            }
            // A non-empty strOther replaces the whole condition built so far, including the shoppe
            // filter. The parameter list collected above is still passed along with it.
            if (!string.IsNullOrEmpty(strOther))
            {
                stroption = strOther;
            }

            ResultModel<List<ItemMaster>> resultData = new ResultModel<List<ItemMaster>>();
            // The total count is queried only when a keyword is given or more than one ordering
            // string is passed. Otherwise TTLCount is left as the ResultModel was constructed.
            if (!string.IsNullOrEmpty(strKeyword) || (orderbyStr != null && orderbyStr.Length> 1))
            {
                resultData.TTLCount = GetRecordCount(stroption, lstparamter.ToArray());
            }
            resultData.Data = getInstance().GetListByPages(stroption, lstparamter.ToArray(), pageSize, pageIndex, orderbyStr);
            return resultData;
        }

        private static string ToInParameters(string values, string prefix, List<SQLiteParameter> parmList)
        {
            List<string> names = new List<string>();
            foreach (string value in values.Split(','))
            {
                string item = value.Trim().Trim('\'');
                if (item.Length == 0)
                {
                    continue;
                }
                string name = prefix + names.Count;
                names.Add(name);
                parmList.Add(new SQLiteParameter(name, item));
            }
            return string.Join(",", names);
        }
        #endregion
    }
}
