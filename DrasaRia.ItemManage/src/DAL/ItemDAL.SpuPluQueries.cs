/*
 * Builds SQL for the local SQLite item tables (POS_Item, POS_ItemSpu, POS_ItemCommeal, POS_Stock
 * and their lookup tables). Each statement is either run through
 * SQLHelper.GetInstance().GetSQLHelper() or handed back as a DBSQLCommand for the caller to run.
 * Most query methods follow one pattern: a fixed SELECT is followed verbatim by the caller's
 * strWhere fragment, and the caller's SQLiteParameter array must supply every named parameter that
 * fragment uses. Scalar lookups turn null results and caught exceptions into 0 or an empty string.
 * The Update and Delete methods only build statements that also reset IsUpload to 0; none of them
 * touches the database.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 数据访问类:ItemMaster
    /// </summary>
    public partial class ItemDAL
    {
        #region Items

        /// <summary>
        /// 根据门店和商品Id就行统计
        /// </summary>
        /// <returns></returns>
        public DataSet GetListByIdQty(string strWhere, SQLiteParameter[] parameter)
        {
            // The base text ends in WHERE with no condition, so strWhere here is the whole
            // condition, not an AND clause. For example, "ItemId=@ItemId" with a matching @ItemId
            // parameter yields every POS_stock row for that item.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_stock  WHERE ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取单品最大的条码
        /// </summary>
        /// <returns></returns>
        public DataSet GetLocalMaxCode(string strWhere, SQLiteParameter[] parameter)
        {
            // strWhere supplies the entire condition after WHERE. The single row's itemCode column
            // holds the largest ItemCode among matches, or NULL when nothing matches. If the codes
            // are stored as text, max compares them as strings, so "999" beats "1000".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT max(ItemCode) as itemCode FROM POS_Item  WHERE ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取单品最大的自编码
        /// </summary>
        /// <returns></returns>
        public DataSet GetLocalMaxSelfNum(string strWhere, SQLiteParameter[] parameter)
        {
            // Same shape as GetLocalMaxCode but over SelfNum, returned in a column named selfNum;
            // strWhere is again the whole condition.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT max(SelfNum) as selfNum FROM POS_Item  WHERE ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取服饰货品最大的条码
        /// </summary>
        /// <returns></returns>
        public DataSet GetLocalClothingMaxCode(string strWhere, SQLiteParameter[] parameter)
        {
            // Reads the SPU table rather than POS_Item; the result column is SpuCode and the
            // condition comes wholly from strWhere.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT max(SpuCode) as SpuCode FROM POS_ItemSpu  WHERE ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取流水码
        /// </summary>
        /// <returns></returns>
        public int GetWeight()
        {
            // Looks only at live codes exactly five characters long. round() turns each code into
            // a number, so "00345" counts as 345 and the maximum is numeric rather than textual.
            string sql = "SELECT max(round(ItemCode)) FROM POS_Item WHERE length(ItemCode)=5 and IsDelete=0;";
            object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql.ToString(), null);
            // A null result gives 0. When no row qualifies, max() yields NULL; if that arrives as
            // DBNull, its ToString is empty, so the next check also falls through to 0.
            if (null == result)
            {
                return 0;
            }
            if (result != null && !string.IsNullOrEmpty(result.ToString()))
            {
                // At the five-digit ceiling 99999 the search switches to items whose MeasureFlag
                // is Z or S, taking their largest numeric code whatever its length. For example,
                // codes 99999 and 123456 both flagged S return 123456.
                if (Convert.ToInt32(result) >= 99999)
                {
                    string s = "SELECT max(round(ItemCode)) FROM POS_Item WHERE MeasureFlag in('Z','S') and IsDelete=0;";
                    object res = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(s.ToString(), null);
                    if (res != null && !string.IsNullOrEmpty(res.ToString()))
                    {
                        return Convert.ToInt32(res);
                    }
                    return 0;
                }
                else if (Convert.ToInt32(result) <= 99999)
                {
                    return Convert.ToInt32(result);
                }
                return 0;
            }
            return 0;
        }


        /// <summary>
        /// 组合商品查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetListS(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns one row per live POS_ItemCommeal entry, joined to its parent item through
            // PItemId. Because the it.IsMultiPackage=1 test sits in WHERE, rows without a matching
            // parent drop out, so the LEFT JOIN to POS_Item acts like an inner join. co.Id comes
            // back as Pid and the component quantity as Qty. strWhere must begin with AND.
            strSql.Append("SELECT It.*,u.UnitName,co.ItemQty as Qty,co.Id as Pid,co.PItemId,co.ItemId FROM POS_ItemCommeal co LEFT JOIN POS_Item it ON it.Id=co.PItemId LEFT JOIN POS_Unit u ON it.UnitId=u.Id  where  co.IsDelete=0 and it.IsMultiPackage=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 商品查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetListItem(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Flattens each live item with its unit, multi-code, stock, category, brand, vendor,
            // extension and shoppe data. elecPLUName is the absolute numeric value of ElecPLU, or
            // of ItemCode when ElecPLU is NULL: a NULL ElecPLU with ItemCode "00123" gives 123.
            // Qty defaults to 0 and is multiplied by 1.000 so it comes back as a real. lyRate and
            // shoppeId prefer the extension's shoppe; failing that, a vendor with contractType LY
            // or ZL supplies deRate and its contract type; otherwise they are 0 and empty. An item
            // with several multi-code or stock rows appears once per combination.
            strSql.Append(" SELECT * FROM (SELECT A.*,ABS(ifnull(A.elecPLU,A.ItemCode)) AS elecPLUName,ifnull(K.Qty,0)*1.000 AS Qty, B.UnitName ,C.OtherCode,pc.CateName,pc.CateCode,pc.Id CateId,pc.businessCode,pc.aiStatus,pc.Pid,bd.BrandName,ve.VendorName,ext.isBatchCtl,\r\n                                                                   ext.component, ext.grossWeight, ext.grade, ext.plusMaterial, ext.userDefined1, ext.userDefined2, ext.userDefined3, ext.userDefined4, ext.userDefined5,\r\n                                                                   CASE WHEN IFNULL( ext.shoppeId,'')<>'' THEN ext.lyRate  WHEN (ve.contractType='LY' OR ve.contractType='ZL') THEN  ve.deRate ELSE 0   END AS lyRate,\r\n                                                                   CASE WHEN IFNULL(ext.shoppeId, '') <> '' THEN ext.shoppeId  WHEN(ve.contractType = 'LY' OR ve.contractType = 'ZL') THEN  ve.contractType ELSE '' END AS shoppeId,\r\n                                                                   ext.printKitSeting, ext.printLabSeting, sh.shoppeNo, sh.shoppeName, ve.VendorCode, ext.purStsUnitName, ext.mapCode, ext.stkmapCode, ext.mapCodeQty ,ext.isAppoint,ext.dftPosId,ext.presentItemJson,\r\n                                                                   ext.inputTaxPercent, ext.untaxPurchasePrice, ext.salesTaxPercent \r\n                                                                    FROM POS_Item A LEFT JOIN POS_Unit B ON A.UnitId = B.Id\r\n                                                                             LEFT JOIN POS_ItemMultiCode c ON A.id = c.ItemId\r\n                                                                             LEFT JOIN POS_Stock K ON A.Id = K.ItemId\r\n                                                                             LEFT JOIN POS_Category pc ON A.CategoryId = pc.Id\r\n                                                                             LEFT JOIN POS_Brand bd ON A.BrandId = bd.Id\r\n                                                                             LEFT JOIN POS_Vendor ve ON A.VendorId = ve.Id\r\n                                                                             LEFT JOIN POS_Itemext ext ON A.Id = ext.Id\r\n                                                                             LEFT JOIN POS_ItemShoppe sh  ON ext.shoppeId = sh.Id\r\n                                                                    WHERE A.IsDelete = 0) K ");
            // Wrapping the join in subquery K lets strWhere use computed aliases such as Qty or
            // elecPLUName without table prefixes; strWhere must start with AND.
            strSql.Append(" WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// SQlite 更新sql
        /// </summary>
        /// <param name="ItemID"></param>
        /// <param name="field"></param>
        /// <param name="fieldvalue"></param>
        /// <param name="fieldone"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateBatchItem(string ItemID, string field, string fieldvalue, string fieldone)
        {
            // Builds an update of item columns without running it. fieldone is pasted raw before
            // field, so when both are given fieldone must end with a comma. For example, fieldone
            // "Status='1'," with field "Color" gives: set Status='1',Color =
            // @fieldvalue,IsUpload=0.
            DBSQLCommand Result = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> Param = new List<SQLiteParameter>();
            strSql.Append("update POS_Item set ");
            if (!string.IsNullOrEmpty(fieldone))
            {
                strSql.AppendFormat("{0}", fieldone);
            }
            if (!string.IsNullOrEmpty(field))
            {
                strSql.AppendFormat("{0} = ", field);
                strSql.Append("@fieldvalue");
                Param.Add(new SQLiteParameter("@fieldvalue", fieldvalue));
            }
            // IsUpload=0 is appended with a leading comma, so fieldone or field must add at least
            // one assignment before it.
            strSql.Append(",IsUpload=0");
            // With a null or empty ItemID no WHERE clause is added, and the statement applies to
            // every row of POS_Item.
            if (ItemID != null && !string.IsNullOrEmpty(ItemID))
            {
                strSql.Append(" where ID=@ItemID  ");
                Param.Add(new SQLiteParameter("@ItemID", ItemID));
            }
            Result.Sql = strSql.ToString();
            Result.Parameters = Param.ToArray();

            return Result;
        }

        /// <summary>
        /// SQlite 更新sql
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateBatchItem(ItemMaster item)
        {
            // Sets only ElecPLU and clears IsUpload for the item whose ID matches. A null ElecPLU
            // or Id is sent as an empty string, so a null Id matches only rows whose ID is empty.
            DBSQLCommand Result = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();

            strSql.Append("update POS_Item set ");

            strSql.Append("ElecPLU = @ElecPLU, ");
            strSql.Append("IsUpload = '0' ");
            strSql.Append(" where ID=@Id ");

            Result.Sql = strSql.ToString();
            Result.Parameters = new SQLiteParameter[]
            {
                new SQLiteParameter("@ElecPLU", item.ElecPLU == null ? "" : item.ElecPLU.ToString()),
                new SQLiteParameter("@Id", item.Id == null ? "" : item.Id.ToString())
            };

            return Result;
        }

        /// <summary>
        /// SQlite 更新sql
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateBatchItem(PluData item)
        {
            // Builds the same statement as the ItemMaster overload, taking its values from the
            // elecPLU and itemId members of a PluData. Null values are again sent as empty
            // strings.
            DBSQLCommand Result = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();

            strSql.Append("update POS_Item set ");

            strSql.Append("ElecPLU = @ElecPLU, ");
            strSql.Append("IsUpload = '0' ");
            strSql.Append(" where ID=@Id ");

            Result.Sql = strSql.ToString();
            Result.Parameters = new SQLiteParameter[]
            {
                new SQLiteParameter("@ElecPLU", item.elecPLU == null ? "" : item.elecPLU.ToString()),
                new SQLiteParameter("@Id", item.itemId == null ? "" : item.itemId.ToString())
            };

            return Result;
        }

        /// <summary>
        /// 云库商品查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet GetCloubItem(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // First branch: ItemType N items that are not system items, have IsStock=1 and have
            // Status 0 or 3.
            strSql.Append("SELECT * FROM (SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum ,ca.catecode,ca.businessCode,s.Qty FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id LEFT JOIN POS_Category ca ON I.CategoryId=ca.Id left JOIN POS_Stock s on I.id=s.ItemId WHERE I.ItemType = 'N' AND I.IsSys != 1 AND I.IsStock=1 AND I.Status in('0','3') ");
            // Second branch adds ItemType G items with IsMultiPackage set and Status 0 or 3. UNION
            // ALL keeps both sets without removing duplicates. The outer K lets strWhere, which
            // starts with AND, filter on columns such as Qty, catecode or businessCode.
            strSql.Append(" UNION ALL SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum ,ca.catecode,ca.businessCode,s.Qty FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id LEFT JOIN POS_Category ca ON I.CategoryId=ca.Id left JOIN POS_Stock s on I.id=s.ItemId WHERE I.ItemType = 'G' AND I.IsMultiPackage != 0 AND I.Status in('0','3')) AS K WHERE IsDelete = 0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex counts from 1, so pageSize 20 with pageIndex 3 gives limit 20 offset 40,
            // which is rows 41 to 60 in ItemCode order.
            strSql.AppendFormat(" order by ItemCode asc  limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 云库商品查询数量
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetCloubItemExcend(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same union as GetCloubItem, but neither branch filters on Status. There is
            // no ordering or paging, so every matching row is returned.
            strSql.Append("SELECT * FROM (SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum ,ca.catecode,ca.businessCode,s.Qty FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id LEFT JOIN POS_Category ca ON I.CategoryId=ca.Id left JOIN POS_Stock s on I.id=s.ItemId WHERE I.ItemType = 'N' AND I.IsSys != 1 AND I.IsStock=1");
            strSql.Append(" UNION ALL SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum ,ca.catecode,ca.businessCode,s.Qty FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id LEFT JOIN POS_Category ca ON I.CategoryId=ca.Id left JOIN POS_Stock s on I.id=s.ItemId WHERE I.ItemType = 'G' AND I.IsMultiPackage != 0 ) AS K WHERE IsDelete = 0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 云库商品统计查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetCloubListS(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();


            // Returns the component side of each live combination row: the component item's Id,
            // code and quantity, plus the owning PItemId. The inner join drops components whose
            // item row is missing or deleted. The column names match what CommealTableToLst reads.
            strSql.Append(" SELECT co.ItemId as Id,co.ItemCode,ItemQty as Qty,PItemId FROM POS_ItemCommeal co INNER JOIN pos_item it ON co.ItemId=it.id where co.IsDelete=0 AND it.isDelete=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取商品统计列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetLstCommeal(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();

            // Returns the same columns as GetCloubListS, read straight from POS_ItemCommeal
            // without checking the component item. No parameters are passed, so strWhere must
            // carry literal values only.
            strSql.Append("SELECT ItemId as Id,ItemCode,ItemQty as Qty,PItemId FROM POS_ItemCommeal where IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }

        /// <summary>
        ///  获取商品统计列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<ItemCommeal> CommealTableToLst(DataTable dt)
        {
            // Converts rows shaped like the output of GetLstCommeal or GetCloubListS. The table
            // must have PItemId, Id, ItemCode and Qty columns, because indexing a missing column
            // throws. A null or empty table gives an empty list, never null.
            List<ItemCommeal> lst = new List<ItemCommeal>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    ItemCommeal item = new ItemCommeal();
                    // A DBNull cell leaves the matching ItemCommeal property at its default
                    // instead of storing an empty string.
                    if (row["PItemId"] != DBNull.Value) { item.PItemId = row["PItemId"].ToString(); }
                    if (row["Id"] != DBNull.Value) { item.ItemId = row["Id"].ToString(); }
                    if (row["ItemCode"] != DBNull.Value) { item.ItemCode = row["ItemCode"].ToString(); }
                    // Qty is converted to its string form and passed to DataParse.GetDecimal with
                    // 3 as the second argument.
                    if (row["Qty"] != DBNull.Value) { item.Qty = DataParse.GetDecimal(row["Qty"].ToString(), 3); }
                    lst.Add(item);
                }
            }

            return lst;
        }


        /// <summary>
        /// 云库商品统计查询Ext
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetCloubListSext(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Pairs each live parent item with one component code per row, exposed as itemCodes; a
            // parent with three components yields three rows. WHERE 1=1 lets strWhere start with
            // AND.
            strSql.Append("SELECT * FROM (SELECT it.Id,it.ItemCode ,com.ItemCode as itemCodes FROM POS_ItemCommeal com LEFT JOIN POS_Item it ON com.PItemId=it.Id WHERE  it.IsDelete=0 AND com.IsDelete=0) WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取服饰商品列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetItemSpu(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns variant-level columns of live items. strWhere starts with AND and names
            // POS_Item columns directly.
            strSql.Append(" SELECT Id,SpuCode,ItemName,ItemCode,Color,Size,SelfNum,RetailPrice,VipPrice1 FROM  POS_Item ");
            strSql.Append(" WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取服饰商品列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetItemSpuExend(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the same columns plus stock Qty. Wrapping them in a subquery lets strWhere
            // filter on Qty without a table alias. A variant without a stock row gets NULL Qty,
            // not 0.
            strSql.Append("  SELECT * FROM (SELECT I.Id,I.SpuCode,I.ItemName,I.ItemCode,I.Color,I.Size,I.SelfNum,I.RetailPrice,I.VipPrice1,s.Qty FROM  POS_Item I");
            strSql.Append("  LEFT JOIN POS_Stock s ON I.Id = s.ItemId WHERE  I.IsDelete=0) WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 通用PLU查询
        /// </summary>
        /// <returns></returns>
        public DataSet GetItemPublicPLUSearch(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every live item with its category's aiStatus and businessCode. The three PLU
            // searches below use this same select and only add a category filter.
            strSql.Append(" SELECT A.*,pc.aiStatus aiStatus,pc.businessCode FROM  POS_Item A ");
            strSql.Append(" LEFT JOIN POS_Category pc ON A.CategoryId = pc.Id ");
            strSql.Append(" WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 蔬菜PLU查询
        /// </summary>
        /// <returns></returns>
        public DataSet GetItemVegetablesPLUSearch(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT A.*,pc.aiStatus aiStatus,pc.businessCode FROM  POS_Item A ");
            strSql.Append(" LEFT JOIN POS_Category pc ON A.CategoryId = pc.Id ");
            strSql.Append(" WHERE A.IsDelete=0 ");
            // Restricts results to a fixed list of seven category Ids. Matching is on the exact
            // CategoryId, so items in any other category are not returned.
            strSql.Append(" AND A.CategoryId IN ('29aa2ac7bb0c4cb5b2d378d3e0a6c4c5','35d3a8d266374d0392d29ded87f0fc15','5befb5c644d64f89824aa1223f4fd6d2','8526bcbd4e9c4d32870137a3f0cb7d0e','94e968d3cce843c6aef9595f841f3d28','b62640f858384dc3802f61737decf973','ef9f84d4a30f4361a2ea6fd839e6e126')  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 水果PLU查询
        /// </summary>
        /// <returns></returns>
        public DataSet GetItemFruitsPLUSearch(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT A.*,pc.aiStatus aiStatus,pc.businessCode FROM  POS_Item A");
            strSql.Append(" LEFT JOIN POS_Category pc ON A.CategoryId = pc.Id ");
            strSql.Append(" WHERE A.IsDelete=0 ");
            // Allows a single fixed category Id; only items whose CategoryId equals it exactly are
            // returned.
            strSql.Append(" AND A.CategoryId IN ('430235a6b36c4fc5a7947e776f606fa8') ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 干货PLU查询
        /// </summary>
        /// <returns></returns>
        public DataSet GetItemDrysalteryPLUSearch(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT A.*,pc.aiStatus aiStatus,pc.businessCode FROM  POS_Item A");
            strSql.Append(" LEFT JOIN POS_Category pc ON A.CategoryId = pc.Id ");
            strSql.Append(" WHERE A.IsDelete=0 ");
            // Allows a single fixed category Id, matched exactly as in the two searches above.
            strSql.Append(" AND A.CategoryId IN ('c4592f16251c40798603c4bc1ee359a3') ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 采购货品列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetPurchaseItemSpu(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Stock quantity comes back as StkQtys; items without a stock row get NULL there.
            strSql.Append(" SELECT * FROM (SELECT I.Id,I.ItemCode,I.ItemName,I.PurchasePrice,I.RetailPrice,I.Color,I.Size,U.UnitName,C.CateName,C.businessCode,B.BrandName,I.IsDelete,I.SpuCode,I.SpuId,I.SelfNum,ST.Qty AS StkQtys FROM POS_Item I ");
            // The IsDelete filter sits outside subquery K, so strWhere can reference exposed names
            // such as CateName, BrandName or SpuCode without prefixes.
            strSql.Append("    LEFT JOIN POS_Unit U ON I.UnitId=U.Id LEFT JOIN POS_Category C ON I.CategoryId=C.Id LEFT JOIN POS_Brand B ON I.BrandId=B.Id  LEFT JOIN POS_Stock ST ON ST.ItemId=I.Id) K where IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 前台客户端删除服饰货品信息数据
        /// </summary>
        /// <param name="SpuCode"></param>
        /// <returns></returns>
        public DBSQLCommand DeleteSpu(string SpuCode)
        {
            // Soft delete: every variant sharing the SpuCode is marked IsDelete=1 and IsUpload=0
            // in one statement, while rows with IsSys=1 stay untouched. Nothing is executed here.
            DBSQLCommand Result = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_Item set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where SpuCode=@SpuCode AND IsSys<>1; ");
            SQLiteParameter[] paramters = new SQLiteParameter[]{
                    new SQLiteParameter("@SpuCode", DbType.String, 50)
            };
            // The parameter is declared as a 50-character string, and its value is set afterwards.
            paramters[0].Value = SpuCode;
            Result.Sql = strSql.ToString();
            Result.Parameters = paramters;
            return Result;
        }

        /// <summary>
        /// 获取服饰商品列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetItemSpus(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // it.Status=0 sits in the join condition, not in WHERE. Items with another Status
            // still come back, but their extension columns such as shoppeId and mapCode are NULL.
            // No IsDelete filter is applied; IsDelete is exposed for strWhere to test.
            strSql.Append("SELECT * FROM (SELECT it.Id,it.SpuId,it.SpuCode,it.ItemName,it.ItemCode,it.Color,it.Size,et.shoppeId,it.IsDelete,it.PYCODE,it.SelfNum,it.Status,it.MeasureFlag,et.mapCode,et.stkmapCode,et.mapCodeQty,et.isAppoint,et.dftPosId,et.presentItemJson,et.dynamicAttr  FROM  POS_Item it LEFT JOIN POS_Itemext et ON it.id=et.id AND it.Status=0) ");
            strSql.Append(" WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取商品列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetItems(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every POS_Item row, including deleted ones unless strWhere excludes them.
            // Both tables are selected with *, so the result carries the columns of both POS_Item
            // and Pos_Unit.
            strSql.Append(" SELECT * FROM  POS_Item a left join Pos_Unit b on a.UnitId=b.id  ");
            strSql.Append(" WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 根据货号获取本地库存数量
        /// </summary>
        /// <returns></returns>
        public decimal GetItemQty(string SpuCode)
        {
            try
            {
                // Sums stock over every non-system variant of one SpuCode; GROUP BY leaves at most
                // one row. Variants without a stock row contribute NULL, which sum ignores.
                string sql = "SELECT sum(S.Qty) FROM POS_Item I LEFT JOIN POS_Stock S ON I.Id=S.ItemId WHERE I.IsSys=0 AND I.SpuCode=@SpuCode GROUP BY I.SpuCode";
                SQLiteParameter[] parameter = new SQLiteParameter[]
                {
                    new SQLiteParameter("@SpuCode", SpuCode ?? "")
                };
                object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql, parameter);
                // A null result gives 0. If a SpuCode has variants but no stock rows, sum is NULL,
                // and converting that DBNull throws; the catch turns this into 0 as well. So 0
                // cannot tell missing stock from a failed query.
                if (result == null)
                {
                    return 0;
                }
                return Convert.ToDecimal(result);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 通过spuid获取itemid
        /// </summary>
        /// <param name="spuId"></param>
        /// <returns></returns>
        public string GetItemId(string spuId)
        {
            try
            {
                // There is no IsDelete filter, so a deleted item with this spuId can still be
                // returned. With several matches, only the single scalar value comes back.
                string sql = "SELECT Id FROM POS_Item WHERE spuId=@spuId";
                SQLiteParameter[] parameter = new SQLiteParameter[]
                {
                    new SQLiteParameter("@spuId", spuId ?? "")
                };
                object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql, parameter);
                if (result == null)
                {
                    return "";
                }
                return result.ToString();
            }
            catch
            {
                // An empty string stands for both no match and any exception.
                return "";
            }
        }

        /// <summary>
        /// 根据条码获取名称
        /// </summary>
        /// <returns></returns>
        public string GetByItemName(string itemCode)
        {
            try
            {
                // Only live items are matched. An unknown code, a null code (sent as empty) or any
                // exception all give an empty string.
                string sql = "SELECT ItemName FROM POS_Item WHERE ItemCode=@itemCode AND IsDelete=0 ";
                SQLiteParameter[] parameter = new SQLiteParameter[]
                {
                    new SQLiteParameter("@itemCode", itemCode ?? "")
                };
                object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql, parameter);
                if (result == null)
                {
                    return "";
                }
                return result.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 根据条码获取Id
        /// </summary>
        /// <returns></returns>
        public string GetByItemId(string itemCode)
        {
            try
            {
                // Performs the same lookup as GetByItemName but returns the id column; the same
                // empty-string results apply.
                string sql = "SELECT id FROM POS_Item WHERE ItemCode=@itemCode AND IsDelete=0 ";
                SQLiteParameter[] parameter = new SQLiteParameter[]
                {
                    new SQLiteParameter("@itemCode", itemCode ?? "")
                };
                object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql, parameter);
                if (result == null)
                {
                    return "";
                }
                return result.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 服饰商品spu列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetListItemColothingStock(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists SPU records with their unit, category, brand and vendor names. SpuName and
            // SpuCode are exposed again as ItemName and ItemCode, giving the column names the item
            // queries use.
            strSql.Append("SELECT * FROM (SELECT PI.*,PI.SpuName as ItemName,PI.SpuCode as ItemCode,u.UnitName,ca.CateCode,ca.CateName,ca.businessCode,bd.BrandName,ve.VendorName \r\n                                            FROM POS_ItemSpu PI LEFT JOIN POS_Unit u ON PI.Unitid=u.Id \r\n                                                LEFT JOIN POS_Category ca  ON PI.CategoryId=ca.Id\r\n                                                 LEFT JOIN POS_Brand bd ON PI.BrandId=bd.Id\r\n                                                 LEFT JOIN POS_Vendor ve ON PI.VendorId=ve.Id\r\n                                            ) tt  WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Results are ordered newest first by createdTime. pageIndex 1 with pageSize 50 gives
            // offset 0, and pageIndex 2 gives offset 50.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取本地服饰货品记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordColothingCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the same SPU rows as GetListItemColothingStock, with the same IsDelete
            // filter, but joins only the category table. A strWhere shared between the two may
            // therefore use SPU and category columns only.
            strSql.Append("SELECT count(*) FROM (SELECT POS_ItemSpu.*,POS_ItemSpu.SpuName as ItemName,POS_ItemSpu.SpuCode as ItemCode,ca.CateCode,ca.Id CateId,ca.businessCode FROM POS_ItemSpu LEFT JOIN POS_Category ca ON POS_ItemSpu.CategoryId = ca.Id) AS K WHERE IsDelete=0  ");

            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null count gives 0; otherwise the scalar is converted to int.
            if (count == null)
            {
                return 0;
            }
            return Convert.ToInt32(count);
        }


        /// <summary>
        /// 服饰商品查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetListColothing(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same joins as GetListItemColothingStock without paging or ordering.
            // IsDelete=0 is applied inside K and again outside it, and strWhere starts with AND.
            strSql.Append(" SELECT * FROM (SELECT A.*,A.SpuName as ItemName,A.SpuCode as ItemCode, B.UnitName ,pc.CateName,pc.CateCode,pc.Id CateId,pc.businessCode,bd.BrandName,ve.VendorName  \r\n                                                                    FROM POS_ItemSpu A LEFT JOIN POS_Unit B ON A.UnitId=B.Id\r\n                                                                             LEFT JOIN POS_Category pc ON A.CategoryId=pc.Id\r\n                                                                             LEFT JOIN POS_Brand bd ON A.BrandId=bd.Id\r\n                                                                             LEFT JOIN POS_Vendor ve ON A.VendorId=ve.Id\r\n                                                                    WHERE A.IsDelete=0\r\n                                    ) K ");
            strSql.Append(" WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        
        /// <summary>
        /// 根据名称判断是否有重复
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public bool IsExistItemName(string itemName)
        {
            // Matches the name exactly among live items only, so a deleted item with the same name
            // is not counted.
            string sql = " SELECT COUNT(1) FROM POS_Item WHERE IsDelete=0 AND ItemName = @itemName ";
            SQLiteParameter[] parameter = new SQLiteParameter[]
            {
                 new SQLiteParameter("@itemName", DbType.String,50)    
            };
            parameter[0].Value = itemName;
            object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql, parameter);

            // Any count above zero means a duplicate exists; a null result counts as 0 and returns
            // false.
            int record = 0;
            if (result != null)
            {
                record = Convert.ToInt32(result);
            }
            if (record > 0)
            {
                return true;
            }
            else
            { return false; }
        }


        #endregion  Method
    }
}
