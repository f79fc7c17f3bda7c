/*
 * Reads and writes item master records in a local SQLite database through ItemDAL, as a single
 * shared instance obtained from getInstance. Most lookups build a WHERE fragment that starts with
 * " AND ", bind the search text as @ItemCode, and pass both to GetModelList, which runs
 * dal.GetList and turns the first table into ItemMaster objects. Comma-separated category and
 * shoppe lists are expanded by InList into numbered parameters added to the same list, so every
 * value is bound rather than pasted into the SQL. Add, Update, UpdateG and Delete only return
 * DBSQLCommand objects; UpdateBatchImageName and SaveItemList collect such commands and run them
 * together in one transaction.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using DrasaRia.TLog;

namespace DrasaRia.ItemManage.BLL
{
    public partial class ItemBLL
    {
        /// <summary>
        /// Holds the single instance; getInstance creates it on first use, and the private
        /// constructor keeps other code from making more.
        /// </summary>
        private static ItemBLL instance;
        /// <summary>
        /// Every query and command in this class goes through this data-access object.
        /// </summary>
        private readonly ItemDAL dal = new ItemDAL();
        private readonly ItemimageDAL idal = new ItemimageDAL();
        private readonly ItemExtDAL edal = new ItemExtDAL();
        ItemSpuDAL SpuDAL = new ItemSpuDAL();
        /// <summary>
        /// Private, so callers must use getInstance.
        /// </summary>
        private ItemBLL() { }

        private static string InList(string values, string prefix, List<SQLiteParameter> parameterList)
        {
            List<string> names = new List<string>();
            foreach (string part in values.Split(','))
            {
                // The count is read before the Add below, so numbering starts at the number of
                // parameters already in the list.
                string name = "@" + prefix + parameterList.Count;
                SQLiteParameter parameter = new SQLiteParameter(name, DbType.String);
                // Strips spaces and then single or double quotes, so both "1,2" and "'1','2'" bind
                // the values 1 and 2.
                parameter.Value = part.Trim().Trim('\'', '"');
                parameterList.Add(parameter);
                names.Add(name);
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// Builds the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static ItemBLL getInstance()
        {
            if (instance == null)
            {
                instance = new ItemBLL();
            }
            return instance;
        }

        /// <summary>
        /// 更新商品图片名称
        /// </summary>
        public void UpdateBatchImageName()
        {
            // IFNULL treats NULL like an empty string, so this picks items that have some image
            // path but no image name yet.
            string whereSql = " AND IFNULL(ImagePath,'')<>''  AND IFNULL(ImageName,'')='' ";
            // The filter is passed with no parameters because it contains no values from outside.
            List<ItemMaster> list = GetModelItem(whereSql, null);
            string strImageName = string.Empty; 
            List<DBSQLCommand> commandList = new List<DBSQLCommand>();
            foreach (ItemMaster item in list)
            {
                var imagePath = item.ImagePath;
                // The slash must come after position 0. "img/a.jpg" gives "a.jpg", "/a.jpg" is
                // skipped because LastIndexOf returns 0, and a path ending in "/" gives an empty
                // name.
                if (!string.IsNullOrEmpty(imagePath) && imagePath.Contains("/") && imagePath.LastIndexOf("/") > 0)
                {
                    strImageName = imagePath.Substring(imagePath.LastIndexOf("/") + 1);
                    // Commands are only gathered here, so every rename is written by the single
                    // transaction below instead of one statement at a time.
                    commandList.Add(dal.UpdateImageName(item.Id, strImageName));
                }

            }
            // Does nothing when no item qualified; the list is never null here, so only the count
            // decides.
            if(commandList!=null && commandList.Count > 0)
                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commandList);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(ItemMaster model)
        {
            // Only builds the insert command; the caller must run it, usually in a batch with
            // other commands.
            return dal.Add(model);
        }
        /// <summary>
        /// 保存item集合
        /// </summary>
        public bool SaveItemList(List<ItemMaster> itemList,List<DBSQLCommand> commandList)
        {
            // A null command list returns false and writes nothing. Commands already in the list
            // stay at the front, the inserts are added after them, and all of them run in one
            // transaction.
            if(commandList==null)
            {
                return false;
            }
            foreach (ItemMaster item in itemList)
            {
                commandList.Add(dal.Add(item));
            }
            // Returns whatever ExecuteSqlTran reports for the whole batch.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commandList);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(ItemMaster model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Builds, without running, the update command that dal.UpdateG makes for this Id, item
        /// type and update time.
        /// </summary>
        public DBSQLCommand UpdateG(string Id, string ItemType, string LastUpdateTime)
        {
            return dal.UpdateG(Id, ItemType, LastUpdateTime);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            // Returns the delete command for this Id; nothing is deleted until the caller runs it.
            return dal.Delete(Id);
        }
        /// <summary>
        /// 根据ID是否存在
        /// </summary>
        /// <param name="brandId"></param>
        /// <returns></returns>
        public bool IsThisIdExist(string brandId)
        {
            // The argument is passed to dal.IsExistById as an item Id.
            return dal.IsExistById(brandId);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ItemMaster GetModel(string Id)
        {
            // The Id is bound as a parameter, not pasted into the SQL text.
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@Id",DbType.String,50)
                };
            parameters[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);
            List<ItemMaster> list = null;
            // Returns null if the DataSet is null, if the first table has no rows, or if
            // converting the rows gives an empty list; otherwise it returns the first row's item.
            if (ds != null)
            {
                if (ds.Tables[0] != null)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        list = dal.DataTableToList(ds.Tables[0]);
                        if (list != null && list.Count > 0)
                        {
                            return list[0];
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 根据条码或内码获取对象实体
        /// </summary>
        public ItemMaster GetModelByKeyword(string strKeyword)
        {
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@ItemCode",DbType.String,50)
            };
            parameters[0].Value = strKeyword;
            // The same @ItemCode is checked against the item's own code and against any alternate
            // code in POS_ItemMultiCode that is not marked deleted, so one scanned code finds the
            // item either way.
            string strWhere = "AND (ItemCode=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )";
            List<ItemMaster> lstModel = GetModelList(strWhere, parameters);
            if (lstModel != null && lstModel.Count > 0)
            {
                ItemMaster item = lstModel[0];
                // When the code is exactly "999999999", MeasureFlag is set to "P" on the returned
                // object only; nothing is written back to the database.
                if (item.ItemCode.Equals("999999999"))
                {
                    item.MeasureFlag = "P";
                }
                return item;
            }
            return null;
        }
        /// <summary>
        /// 根据条码或内码获取对象实体
        /// </summary>
        public ItemMaster GetModelByKeywordOne(string strKeyword, string strCateId,string shoppeId = null)
        {
            // Matches ItemCode exactly, with no alternate-code lookup, and keeps only Status 0, 3
            // or 5. strCateId is a list of categories to exclude, and shoppeId a list of shoppes
            // to allow.
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@ItemCode",DbType.String,50)
                };
            parameters[0].Value = strKeyword;
            // A list is used so InList can add the category and shoppe parameters after @ItemCode.
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(parameters);
            string strWhere = "";
            if (string.IsNullOrEmpty(strCateId))
                strWhere = "AND ItemCode=@ItemCode AND Status in ('0','3','5') ";
            else
                strWhere = "AND ItemCode=@ItemCode AND Status in ('0','3','5') AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
            if (shoppeId != null && !string.IsNullOrEmpty(shoppeId))
                strWhere += " AND shoppeId in (" + InList(shoppeId, "ShoppeId", parameterList) + ")";
            // ToArray runs only after every InList call, so all parameters are bound; only the
            // first matching item is returned.
            List<ItemMaster> lstModel = GetModelList(strWhere, parameterList.ToArray());
            if (lstModel != null && lstModel.Count > 0)
                return lstModel[0];
            return null;
        }

        /// <summary>
        /// 根据条码或内码获取对象实体
        /// </summary>
        public List<ItemMaster> GetModelByKeywordOther(string strKeyword, string strCateId = null, string shoppeId = null, params string[] strExcludePYCodeSelect)
        {
            // Searches by item code, self number, alternate code and, unless turned off, the
            // pinyin code, and returns every match or null when there are none.
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@ItemCode",DbType.String,50)
                };
            parameters[0].Value = strKeyword;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(parameters);
            string strWhere = "";
            // Only the first extra argument counts; the value "1" leaves out the PYCode match and
            // anything else keeps it.
            var strExcludePYCodeSelectFlag = "0";
            if (strExcludePYCodeSelect != null && strExcludePYCodeSelect.Length > 0)
                strExcludePYCodeSelectFlag = strExcludePYCodeSelect[0];
            if (strExcludePYCodeSelectFlag == "1")
            {
                if (string.IsNullOrEmpty(strCateId))
                    strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 )) AND Status in ('0','3','5') ";
                else
                    strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 )) AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ")  AND Status in ('0','3','5') ";
            }
            else
            {
                // COLLATE NOCASE makes the PYCode comparison ignore ASCII case, so "abc" and "ABC"
                // both match; the other fields are compared exactly.
                if (string.IsNullOrEmpty(strCateId))
                    strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode or PYCode COLLATE NOCASE=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 )) AND Status in ('0','3','5') ";
                else
                    strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode or PYCode COLLATE NOCASE=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 )) AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ")  AND Status in ('0','3','5') ";
            }

            // The shoppe filter is added after the category choice, so its parameter numbers come
            // after any CateId ones.
            if (shoppeId != null && !string.IsNullOrEmpty(shoppeId))
                strWhere += " AND shoppeId in (" + InList(shoppeId, "ShoppeId", parameterList) + ")";
            List<ItemMaster> lstModel = GetModelList(strWhere, parameterList.ToArray());
            if (lstModel != null && lstModel.Count > 0)
                return lstModel;
            return null;
        }
        /// <summary>
        /// 根据条码或内码获取对象实体
        /// </summary>
        public List<ItemMaster> GetModelByList(string strCode, string strCateId, string shoppeId)
        {
            // Substring search: @ItemCode is bound as "%" + strCode + "%" and compared with LIKE.
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@ItemCode",DbType.String,50)
                };
            // Example: strCode "123" becomes "%123%" and matches "A1234". A null strCode becomes
            // "%%", which matches any non-null value.
            parameters[0].Value = "%" + strCode + "%";
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(parameters);
            string strWhere = "";
            if (string.IsNullOrEmpty(strCateId))
                strWhere = " AND Status in ('0','3','5')  AND (ItemCode like @ItemCode or  SelfNum like @ItemCode or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @ItemCode AND IsDelete=0 ) ) ";
            else
                strWhere = " AND Status in ('0','3','5')  AND (ItemCode like @ItemCode or  SelfNum like @ItemCode  or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @ItemCode AND IsDelete=0 ) ) AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
            if (shoppeId != null && !string.IsNullOrEmpty(shoppeId))
                strWhere += " AND shoppeId in (" + InList(shoppeId, "ShoppeId", parameterList) + ")";
            List<ItemMaster> lstModel = GetModelList(strWhere, parameterList.ToArray());
            if (lstModel != null && lstModel.Count > 0)
                return lstModel;
            return null;
        }
        /// <summary>
        ///  根据6位的码 只查询条码或者内码一样的精确的，不限制cateId，
        /// </summary>
        public ItemMaster GetModelByKeywordOneYBZ(string strKeyword, string strCateId)
        {
            // Accepts only items whose ItemCode is 5 characters long and whose MeasureFlag is Z or
            // S, found through ItemCode or an alternate code, with the same status and category
            // filters as the other lookups. No shoppe filter is applied.
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@ItemCode",DbType.String,50)
                };
            parameters[0].Value = strKeyword;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(parameters);
            string strWhere = "";
            if (string.IsNullOrEmpty(strCateId))
                strWhere = "AND (ItemCode=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )";
            else
                strWhere = "AND (ItemCode=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) ) AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
            //加条件证明修改过条码为6位的称重商品
            strWhere += " and LENGTH(itemcode) =5 and MeasureFlag in('Z','S') and Status in ('0','3','5') ";
            // Only the first match is returned.
            List<ItemMaster> lstModel = GetModelList(strWhere, parameterList.ToArray());
            if (lstModel != null && lstModel.Count > 0)
                return lstModel[0];
            return null;
        }
        /// <summary>
        /// 根据条码或内码获取对象实体
        /// </summary>
        public ItemMaster GetModelByMultiCode(string strCode, string VendorId = null)
        {
            // Exact match on ItemCode or an alternate code, optionally limited to one vendor.
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@ItemCode",DbType.String,50)
            };
            parameters[0].Value = strCode;
            string strWhere = "AND (ItemCode=@ItemCode  or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )";
            // A vendor filter is added only when VendorId has text; a null or empty VendorId
            // searches all vendors.
            if (VendorId != "" && !string.IsNullOrEmpty(VendorId))
            {
                strWhere += " AND VendorId=@VendorId";
                SQLiteParameter vendorParameter = new SQLiteParameter("@VendorId", DbType.String, 50);
                vendorParameter.Value = VendorId;
                // The parameter array is rebuilt so @VendorId is bound next to @ItemCode; the
                // WHERE text above already names it.
                parameters = new SQLiteParameter[] { parameters[0], vendorParameter };
            }
            List<ItemMaster> lstModel = GetModelList(strWhere, parameters);
            if (lstModel != null && lstModel.Count > 0)
                return lstModel[0];
            return null;
        }

        /// <summary>
        /// 根据条码或内码获取对象实体
        /// </summary>
        public List<ItemMaster> GetModelByMultiCodeList(string strCode)
        {
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@ItemCode",DbType.String,50)
            };
            // Wrapped in % so LIKE finds the code anywhere in ItemCode or in an alternate code,
            // with no status filter.
            parameters[0].Value = "%" + strCode + "%";
            string strWhere = "AND (ItemCode like @ItemCode  or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @ItemCode AND IsDelete=0 ) )";
            List<ItemMaster> lstModel = GetModelList(strWhere, parameters);
            if (lstModel != null && lstModel.Count > 0)
                return lstModel;
            return null;
        }

        /// <summary>
        /// 根据条码或内码获取对象实体
        /// </summary>
        public List<ItemMaster> GetModelByListExcend(string strCode, string strCateId, string skuItemAccurate, string shoppeId)
        {
            // skuItemAccurate is accepted but not used by this query.
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@ItemCode",DbType.String,50)
                };
            // Bound without wildcards, so the LIKE on OtherCode below acts as an exact match
            // unless strCode itself contains % or _.
            parameters[0].Value = strCode;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(parameters);
            string strWhere = "";
            // Compares one value with item code, self number, item name and pinyin code all at
            // once, so a name search and a code search go through the same call.
            if (string.IsNullOrEmpty(strCateId))
                strWhere = " AND Status in ('0','3','5')  AND (ItemCode=@ItemCode or  SelfNum=@ItemCode  or ItemName=@ItemCode or PYCode=@ItemCode or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @ItemCode AND IsDelete=0 ) ) ";
            else
                strWhere = " AND Status in ('0','3','5')  AND (ItemCode=@ItemCode or  SelfNum=@ItemCode or ItemName=@ItemCode or PYCode=@ItemCode  or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @ItemCode AND IsDelete=0 ) ) AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
            if (shoppeId != null && !string.IsNullOrEmpty(shoppeId))
                strWhere += " AND shoppeId in (" + InList(shoppeId, "ShoppeId", parameterList) + ")";
            List<ItemMaster> lstModel = GetModelList(strWhere, parameterList.ToArray());
            if (lstModel != null && lstModel.Count > 0)
                return lstModel;
            return null;
        }

        /// <summary>
        /// 根据条码或内码获取对象实体
        /// </summary>
        public List<ItemMaster> GetModelByListYBZ(string strCode, string strCateId, string skuItemAccurate)
        {
            // Same code and weighed-item limits as GetModelByKeywordOneYBZ, but it returns every
            // match. skuItemAccurate decides whether alternate codes are searched.
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@ItemCode",DbType.String,50)
                };
            parameters[0].Value = strCode;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(parameters);
            string strWhere = "";

            if (string.IsNullOrEmpty(strCateId))
            {
                // "1" or "2" limits the match to ItemCode and SelfNum; any other value also
                // searches POS_ItemMultiCode.
                if (skuItemAccurate == "1" || skuItemAccurate == "2")
                {
                    strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode) ";
                }
                else
                {
                    strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode   or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) ) ";
                }

            }
            else
            {
                if (skuItemAccurate == "1" || skuItemAccurate == "2")
                {
                    strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode) AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
                }
                else
                {
                    strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode   or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) ) AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
                }
            }
            //加条件证明修改过条码为6位的称重商品
            strWhere += " and LENGTH(itemcode) =5 and MeasureFlag in('Z','S') and Status in ('0','3','5') ";
            // The length, MeasureFlag and status conditions are added in every branch, so no other
            // items get through.
            List<ItemMaster> lstModel = GetModelList(strWhere, parameterList.ToArray());
            if (lstModel != null && lstModel.Count > 0)
                return lstModel;
            return null;
        }
        /// <summary>
        /// 获取自编码列表信息
        /// </summary>
        public List<ItemMaster> GetPrintItemList(string strCode, string strCateId, string skuItemAccurate)
        {
            // Builds the item list for printing. It branches on whether strCode is empty, whether
            // categories are excluded, and whether skuItemAccurate is "1".
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@ItemCode",DbType.String,50)
                };
            parameters[0].Value = strCode;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(parameters);
            string strWhere = "";

            if (string.IsNullOrEmpty(strCateId))
            {
                // With no code given, only ItemCode is compared, whatever skuItemAccurate says;
                // both inner branches give the same condition.
                if (string.IsNullOrEmpty(strCode))
                {
                    if (skuItemAccurate == "1")
                    {
                        strWhere = "AND ItemCode=@ItemCode ";
                    }
                    else
                    {
                        strWhere = "AND (ItemCode=@ItemCode) ";
                    }
                }
                else
                {
                    // "1" searches ItemCode and SelfNum only; any other value also looks in the
                    // alternate-code table.
                    if (skuItemAccurate == "1")
                    {
                        strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode) ";
                    }
                    else
                    {
                        strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode   or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) ) ";
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(strCode))
                {
                    if (skuItemAccurate == "1")
                    {
                        strWhere = "AND ItemCode=@ItemCode AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
                    }
                    else
                    {
                        strWhere = "AND ItemCode=@ItemCode AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
                    }
                }
                else
                {
                    if (skuItemAccurate == "1")
                    {
                        strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode) AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
                    }
                    else
                    {
                        strWhere = "AND (ItemCode=@ItemCode or  SelfNum=@ItemCode   or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) ) AND k.CateId not in(" + InList(strCateId, "CateId", parameterList) + ") ";
                    }

                }
            }

            // Returns null instead of an empty list when nothing matches.
            List<ItemMaster> lstModel = GetModelList(strWhere, parameterList.ToArray());
            if (lstModel != null && lstModel.Count > 0)
                return lstModel;
            return null;
        }

        /// <summary>
        /// 加载所有称重商品信息
        /// </summary>
        public List<ItemMaster> GetWeightList(params string[] strCateId)
        {
            // Lists weighed items (MeasureFlag Z or S) that are not deleted and not system items
            // (IsSys=0), sorted by ItemCode. Only the first extra argument is read, and it holds a
            // comma-separated list of categories to exclude.
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            if (strCateId != null && strCateId.Length > 0)
            {
                var cateId = strCateId[0];
                if (!string.IsNullOrEmpty(cateId))
                {
                    // ORDER BY travels inside the WHERE fragment, so no condition can be added
                    // after this string.
                    strWhere = " AND IsDelete='0' AND Status in('0','3','5') AND MeasureFlag in('Z','S') AND k.CateId not in(" + InList(cateId, "CateId", parameterList) + ") AND IsSys=0 ORDER BY ItemCode ASC  ";
                }
                else
                {
                    strWhere = " AND Status in ('0','3','5') AND MeasureFlag in('Z','S') AND IsDelete='0' AND IsSys=0 ORDER BY ItemCode ASC";
                }

            }
            else
            {
                strWhere = " AND Status in ('0','3','5') AND MeasureFlag in('Z','S') AND IsDelete='0' AND IsSys=0 ORDER BY ItemCode ASC";
            }

            // Passes null rather than an empty array when no category parameters were made.
            return GetModelList(strWhere, parameterList.Count > 0 ? parameterList.ToArray() : null);
        }

        /// <summary>
        /// 加载所有服务类型商品信息
        /// </summary>
        public List<ItemMaster> GetServiceItemList()
        {
            // Service items are those with ItemType 'S'; no parameters are needed, so null is
            // passed.
            string strWhere = "AND ItemType='S' AND IsDelete='0' AND Status in ('0','3','5') ORDER BY ItemCode ASC";
            return GetModelList(strWhere, null);
        }
        /// <summary>
        /// 加载所有商品信息，不包括服务商品,撤色
        /// </summary>
        public List<ItemMaster> GetAllList(params string[] strCateId)
        {
            // Same category-exclusion handling as GetWeightList, but with no MeasureFlag limit.
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            if (strCateId != null && strCateId.Length > 0)
            {
                var cateId = strCateId[0];
                if (!string.IsNullOrEmpty(cateId))
                {
                    strWhere = " AND IsDelete='0' AND Status in('0','3','5') AND k.CateId not in(" + InList(cateId, "CateId", parameterList) + ") AND IsSys=0 ORDER BY ItemCode ASC  ";
                }
                else
                {
                    strWhere = " AND IsDelete='0' AND Status in('0','3','5') AND IsSys=0 ORDER BY ItemCode ASC  ";
                }

            }
            else
            {
                strWhere = " AND IsDelete='0' AND Status in('0','3','5') AND IsSys=0 ORDER BY ItemCode ASC  ";
            }

            var lst = GetModelList(strWhere, parameterList.Count > 0 ? parameterList.ToArray() : null);
            if (lst != null && lst.Count > 0)
                lst.RemoveAll(p => p.ItemCode.Equals("999999999"));

            return lst;
        }
        /// <summary>
        /// 加载所有SPU商品信息，不包括服务商品,撤色
        /// </summary>
        public List<ItemSpuMaster> GetAllSpuList()
        {
            // SPU rows come from dal.GetSpuList and are turned into ItemSpuMaster objects by
            // GetModelSpuList.
            string strWhere = " AND IsDelete='0' AND Status in('0','3','5') ORDER BY SpuCode ASC  ";
            return GetModelSpuList(strWhere, null);
        }

        /// <summary>
        /// Returns the raw DataSet for callers who build their own WHERE fragment and parameters.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// Passes the fragment and parameters straight to dal.GetRecordCount.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }
        /// <summary>
        /// Passes the fragment and parameters straight to dal.GetRecordCounts.
        /// </summary>
        public int GetRecordCounts(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCounts(strWhere, parameter);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ItemMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Shared path for most lookups here: runs the query and converts the first table with
            // dal.DataTableToList. Callers check the result for null or empty.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据item商品Id获取商品信息对象(POS端本地调用)
        /// </summary>
        public ItemMaster GetModelItemByItemId(string itemId)
        {
            // Looks up one item by Id and returns the first row or null.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Id",DbType.String,50)
            };
            parameters[0].Value = itemId;
            var lstModel = GetModelList(" AND Id=@Id", parameters);
            if (lstModel != null && lstModel.Count > 0)
                return lstModel[0];
            return null;
        }

        /// <summary>
        /// 根据多码获取商品信息对象(POS端本地调用)
        /// </summary>
        public ItemMaster GetModelItemByOtherCode(string otherCode, bool isAccurate)
        {
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@ItemCode",DbType.String,50)
            };
            List<ItemMaster> lst = new List<ItemMaster>();
            // isAccurate false means a substring LIKE search; true means an exact match. Either
            // way only alternate codes in POS_ItemMultiCode are searched, not ItemCode itself.
            if (!isAccurate)
            {
                parameters[0].Value = "%" + otherCode + "%";
                lst = GetModelList(" AND Status in('0','3','5')  AND   Id  IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @ItemCode AND IsDelete=0 ) ", parameters);
            }
            else
            {
                parameters[0].Value = otherCode;
                lst = GetModelList(" AND Status in('0','3','5')  AND   Id  IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode = @ItemCode AND IsDelete=0 ) ", parameters);
            }
            if (lst != null && lst.Count > 0)
                return lst[0];
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public List<ItemSpuMaster> GetModelSpuList(string strWhere, SQLiteParameter[] parameter)
        {
            // Reads the SPU table and converts the first table with dal.TableToSpuList.
            DataSet ds = dal.GetSpuList(strWhere, parameter);
            return dal.TableToSpuList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据商品类别获取商品信息(POS端本地调用)
        /// </summary>
        public List<ItemMaster> GetModelListByCat(string strCat, string shoppeId = null)
        {
            // Any shoppe parameters are made first, then @CateCode is added; the parameters are
            // named, so their order does not matter.
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            if (shoppeId != null && !string.IsNullOrEmpty(shoppeId))
                strWhere = " AND shoppeId in (" + InList(shoppeId, "ShoppeId", parameterList) + ")";
            // Prefix match on the category code. '^' is the LIKE escape character, so a '^' inside
            // strCat escapes the character after it.
            strWhere += " AND IsSys!=1 AND Status in('0','3','5') AND CategoryId IN (SELECT Id FROM POS_Category WHERE CateCode LIKE @CateCode  ESCAPE '^' AND IsDelete='0')";
            // NULL sort numbers count as 0 and ties are broken by ItemCode.
            strWhere += " order by ifnull(sortno,0),ItemCode ";
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@CateCode",DbType.String,50)
            };
            // Example: strCat "01" binds "01%" and matches items in categories "01", "0101" and
            // "0199".
            parameters[0].Value = strCat + "%";
            parameterList.AddRange(parameters);
            DataSet ds = dal.GetList(strWhere, parameterList.ToArray());
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 查询收银POS单品组合信息
        /// </summary>
        public List<ItemMaster> GetItemGroupList(string strCat)
        {
            // Lists the non-system items in one favorite group; a NULL IsSys counts as 0.
            string strWhere = " AND ifnull(IsSys,0)=0 AND Status in('0','3','5') AND favoriteId=@favoriteId ";
            strWhere += " order by ifnull(sortno,0),ItemCode ";
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@favoriteId",DbType.String,50)
            };
            parameters[0].Value = strCat;
            DataSet ds = dal.GetList(strWhere, parameters);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取预包装商品
        /// </summary>
        public List<ItemMaster> GetPrepackagingList(string strCat)
        {

            // Lists weighed items with 5-character codes in active categories under the strCat
            // prefix. GROUP BY K.Id leaves one row per item.
            string strWhere = " AND ifnull(IsSys,0)=0 AND Status in('0','3','5') AND CategoryId IN (SELECT Id FROM POS_Category WHERE CateCode LIKE @CateCode  ESCAPE '^' AND IsDelete='0' and Status in('0','3','5') ) and LENGTH(itemcode) =5 and MeasureFlag in('Z','S') GROUP BY K.Id  ";
            strWhere += " order by ifnull(sortno,0),ItemCode ";
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@CateCode",DbType.String,50)
            };
            parameters[0].Value = strCat + "%";
            DataSet ds = dal.GetList(strWhere, parameters);
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获取条形码打印商品主档数据
        /// </summary>
        public List<ItemMaster> GetBarcodeMainList(string shoppeId)
        {
            // Lists the weighed items used for barcode printing, limited to the given shoppes when
            // shoppeId has text, one row per item because of GROUP BY.
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>();
            if (shoppeId != null && !string.IsNullOrEmpty(shoppeId))
                strWhere = " AND shoppeId in (" + InList(shoppeId, "ShoppeId", parameterList) + ")";
            strWhere += " AND ifnull(IsSys,0)=0 AND Status in('0','3','5') AND  MeasureFlag in('Z','S') GROUP BY K.Id  ";
            strWhere += " order by ifnull(sortno,0),ItemCode ";
            // Passes null instead of an empty array when no shoppe parameters were made.
            DataSet ds = dal.GetList(strWhere, parameterList.Count > 0 ? parameterList.ToArray() : null);
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 查询收银POS单品组合信息
        /// </summary>
        public List<ItemSpuMaster> GetItemSpuGroupList(string strCat)
        {

            // SPU version of GetItemGroupList, filtered by spufavoriteId and sorted by sort number
            // and then SpuCode.
            string strWhere = " AND Status in('0','3','5') AND spufavoriteId=@spufavoriteId ";
            strWhere += " order by ifnull(sortno,0),SpuCode ";
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@spufavoriteId",DbType.String,50)
            };
            parameters[0].Value = strCat;
            DataSet ds = dal.GetSpuList(strWhere, parameters);
            return dal.TableToSpuList(ds.Tables[0]);
        }
        /// <summary>
        /// 根据商品类别获取SPU商品信息(POS端本地调用)
        /// </summary>
        public List<ItemSpuMaster> GetModelSpuListByCat(string strCat)
        {

            // SPU version of the category-prefix lookup, using the same LIKE and ESCAPE rules and
            // one row per SPU.
            string strWhere = " AND Status in('0','3','5') AND CategoryId IN (SELECT Id FROM POS_Category WHERE CateCode LIKE @CateCode  ESCAPE '^' AND IsDelete='0') GROUP BY K.Id  ";
            strWhere += " order by ifnull(sortno,0),SpuCode ";
            SQLiteParameter[] parameters =
            {
                    new SQLiteParameter("@CateCode",DbType.String,50)
            };
            parameters[0].Value = strCat + "%";
            DataSet ds = dal.GetSpuList(strWhere, parameters);
            return dal.TableToSpuList(ds.Tables[0]);
        }
        /// <summary>
        /// 获取分页数据列表
        /// </summary>
        public List<ItemMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex,
            string SortColumn = null, int Sortding = 0)
        {
            // The paging arguments and optional sort column and direction go straight to the DAL;
            // the result goes through this class's DataTableToList, so an empty page gives an
            // empty list, not null.
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex, SortColumn, Sortding);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 打印条码分页查询依据SKUHistory
        /// </summary>
        public List<ItemMaster> GetPrintItemListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string orderType)
        {
            // orderType is handed to dal.GetPrintItemListByPage unchanged.
            DataSet ds = dal.GetPrintItemListByPage(strWhere, parameter, pageSize, pageIndex, orderType);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 云平台查询自编码成功返回的信息转换为明细表对象
        /// </summary>
        public List<ItemMaster> GetListByPageYun(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Same conversion as GetListByPage, with paging done by dal.GetListByPageYun.
            DataSet ds = dal.GetListByPageYun(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 数据明细表转换成数据集合
        /// </summary>
        public List<ItemMaster> DataTableToList(DataTable dt)
        {
            // Starts with an empty list, so a null or empty table gives an empty list, never null,
            // unlike the lookup methods above.
            List<ItemMaster> lstModel = new List<ItemMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                lstModel = dal.DataTableToList(dt);
            }
            return lstModel;
        }
    }
} 
