/*
 * Reads item and SPU records from the local SQLite database and maps tabular results onto
 * ItemSpuMaster entities. Each query method builds SQL text and appends a caller-supplied WHERE
 * fragment as raw text. It then runs the SQL through the shared SQLHelper instance with the
 * caller's parameters and returns a DataSet. IsExistById and JudgeItem reduce a query to a
 * boolean. TableToSpuList does no database access: it turns any DataTable whose column names match
 * into a list, so it can consume the tables these queries return. The only shared state is the
 * SQLHelper singleton, and no method depends on another having been called first.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    public partial class ItemDAL
    {
        /// <summary>
        /// Converts every row of the table into one ItemSpuMaster, in row order. Columns are
        /// matched by exact name. A column absent from the table leaves the matching property at
        /// whatever ItemSpuMaster sets by default, so tables from different queries can be passed
        /// in.
        /// </summary>
        public List<ItemSpuMaster> TableToSpuList(DataTable dt)
        {
            // The list is created before the null/empty check, so a null table or one with zero
            // rows yields an empty list rather than null.
            var items = new List<ItemSpuMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {

                // An index loop instead of foreach, because the index itself is needed to number
                // the rows.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    ItemSpuMaster item = new ItemSpuMaster();
                    // LineNo is the 1-based position in the table, e.g. the third row (i = 2) gets
                    // LineNo 3; it comes from row order, not from any column.
                    item.LineNo = i + 1;
                    // Id is the one column read without a Columns.Contains check, so the table
                    // must have an Id column; the DataRow indexer throws on an unknown column
                    // name. A DBNull Id leaves the property unset.
                    if (dr["Id"] != DBNull.Value)
                    {
                        item.Id = dr["Id"].ToString();
                    }

                    // Pattern for most fields below: copy the value only when the column exists
                    // and the cell is not DBNull. Otherwise the property is left untouched rather
                    // than cleared.
                    if (dt.Columns.Contains("StoreId") && dr["StoreId"] != DBNull.Value)
                    {
                        item.StoreId = dr["StoreId"].ToString();
                    }

                    if (dt.Columns.Contains("CategoryId") && dr["CategoryId"] != DBNull.Value)
                    {
                        item.CategoryId = dr["CategoryId"].ToString();
                    }
                    if (dt.Columns.Contains("BrandId") && dr["BrandId"] != DBNull.Value)
                    {
                        item.BrandId = dr["BrandId"].ToString();
                    }
                    if (dt.Columns.Contains("PurchasePrice") && dr["PurchasePrice"] != DBNull.Value)
                    {
                        // Price-type fields pass 3 to the GetDecimal extension, while
                        // quantity-type fields such as InitStock, PackFactor, DeductValue,
                        // MaxStock and MinStock call it with no argument.
                        item.PurchasePrice = dr["PurchasePrice"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("InitStock") && dr["InitStock"] != DBNull.Value)
                    {
                        // Uses the no-argument GetDecimal overload, unlike the price fields around
                        // it.
                        item.InitStock = dr["InitStock"].ToString().GetDecimal();
                    }
                    if (dt.Columns.Contains("RetailPrice") && dr["RetailPrice"] != DBNull.Value)
                    {
                        item.RetailPrice = dr["RetailPrice"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("MinPrice") && dr["MinPrice"] != DBNull.Value)
                    {
                        item.MinPrice = dr["MinPrice"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("VipPrice1") && dr["VipPrice1"] != DBNull.Value)
                    {
                        item.VipPrice1 = dr["VipPrice1"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("VipPrice2") && dr["VipPrice2"] != DBNull.Value)
                    {
                        item.VipPrice2 = dr["VipPrice2"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("VipPrice3") && dr["VipPrice3"] != DBNull.Value)
                    {
                        item.VipPrice3 = dr["VipPrice3"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("VipPrice4") && dr["VipPrice4"] != DBNull.Value)
                    {
                        item.VipPrice4 = dr["VipPrice4"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("VipPrice5") && dr["VipPrice5"] != DBNull.Value)
                    {
                        item.VipPrice5 = dr["VipPrice5"].ToString().GetDecimal(3);
                    }

                    // From here on, the string-typed properties receive the cell's ToString() text
                    // unchanged.
                    if (dt.Columns.Contains("SpuCode") && dr["SpuCode"] != DBNull.Value)
                    {
                        item.SpuCode = dr["SpuCode"].ToString();
                    }
                    if (dt.Columns.Contains("ItemType") && dr["ItemType"] != DBNull.Value)
                    {
                        item.ItemType = dr["ItemType"].ToString();
                    }
                    if (dt.Columns.Contains("PackFactor") && dr["PackFactor"] != DBNull.Value)
                    {
                        item.PackFactor = dr["PackFactor"].ToString().GetDecimal();
                    }
                    if (dt.Columns.Contains("DeductValue") && dr["DeductValue"] != DBNull.Value)
                    {
                        item.DeductValue = dr["DeductValue"].ToString().GetDecimal();
                    }
                    if (dt.Columns.Contains("ValidityDays") && dr["ValidityDays"] != DBNull.Value)
                    {
                        item.ValidityDays = dr["ValidityDays"].ToString();
                    }
                    if (dt.Columns.Contains("Status") && dr["Status"] != DBNull.Value)
                    {
                        item.Status = dr["Status"].ToString();
                    }
                    if (dt.Columns.Contains("IsColorSize") && dr["IsColorSize"] != DBNull.Value)
                    {
                        item.IsColorSize = dr["IsColorSize"].ToString();
                    }
                    if (dt.Columns.Contains("FirstWord") && dr["FirstWord"] != DBNull.Value)
                    {
                        item.FirstWord = dr["FirstWord"].ToString();
                    }
                    if (dt.Columns.Contains("Remark") && dr["Remark"] != DBNull.Value)
                    {
                        item.Remark = dr["Remark"].ToString();
                    }
                    if (dt.Columns.Contains("SpuName") && dr["SpuName"] != DBNull.Value)
                    {
                        item.SpuName = dr["SpuName"].ToString();
                    }
                    if (dt.Columns.Contains("IsStock") && dr["IsStock"] != DBNull.Value)
                    {
                        // Integer flags and counters (IsStock, PointValue, IsDelete, IsUpload,
                        // IsMultiPackage, SortNo) go through the GetInt extension on the cell's
                        // text.
                        item.IsStock = dr["IsStock"].ToString().GetInt();
                    }
                    if (dt.Columns.Contains("MeasureFlag") && dr["MeasureFlag"] != DBNull.Value)
                    {
                        item.MeasureFlag = dr["MeasureFlag"].ToString();
                    }
                    if (dt.Columns.Contains("ImagePath") && dr["ImagePath"] != DBNull.Value)
                    {
                        item.ImagePath = dr["ImagePath"].ToString();
                    }
                    if (dt.Columns.Contains("ProductionDate") && dr["ProductionDate"] != DBNull.Value)
                    {
                        item.ProductionDate = dr["ProductionDate"].ToString();
                    }
                    if (dt.Columns.Contains("IsPoint") && dr["IsPoint"] != DBNull.Value)
                    {
                        item.IsPoint = dr["IsPoint"].ToString();
                    }

                    if (dt.Columns.Contains("PointValue") && dr["PointValue"] != DBNull.Value)
                    {
                        item.PointValue = dr["PointValue"].ToString().GetInt();
                    }
                    if (dt.Columns.Contains("IsDelete") && dr["IsDelete"] != DBNull.Value)
                    {
                        item.IsDelete = dr["IsDelete"].ToString().GetInt();
                    }
                    if (dt.Columns.Contains("IsUpload") && dr["IsUpload"] != DBNull.Value)
                    {
                        item.IsUpload = dr["IsUpload"].ToString().GetInt();
                    }
                    if (dt.Columns.Contains("CreatedTime") && dr["CreatedTime"] != DBNull.Value)
                    {
                        item.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dt.Columns.Contains("CreatedBy") && dr["CreatedBy"] != DBNull.Value)
                    {
                        item.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateTime") && dr["LastUpdateTime"] != DBNull.Value)
                    {
                        item.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateBy") && dr["LastUpdateBy"] != DBNull.Value)
                    {
                        item.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }

                    if (dt.Columns.Contains("PyCode") && dr["PyCode"] != DBNull.Value)
                    {
                        item.PyCode = dr["PyCode"].ToString();
                    }

                    if (dt.Columns.Contains("Specification") && dr["Specification"] != DBNull.Value)
                    {
                        item.Specification = dr["Specification"].ToString();
                    }
                    if (dt.Columns.Contains("UnitId") && dr["UnitId"] != DBNull.Value)
                    {
                        item.UnitId = dr["UnitId"].ToString();
                    }
                    if (dt.Columns.Contains("UnitName") && dr["UnitName"] != DBNull.Value)
                    {
                        item.UnitName = dr["UnitName"].ToString();
                    }
                    if (dt.Columns.Contains("PlaceOrigin") && dr["PlaceOrigin"] != DBNull.Value)
                    {
                        item.PlaceOrigin = dr["PlaceOrigin"].ToString();
                    }
                    if (dt.Columns.Contains("Qty") && dr["Qty"] != DBNull.Value)
                    {
                        // Qty makes a round trip from text to decimal (with 3) and back to text.
                        // The stored string is therefore whatever decimal.ToString produces for
                        // the converted value, not the raw cell text.
                        item.Qty = dr["Qty"].ToString().GetDecimal(3).ToString();
                    }
                    // Only the column's presence is tested here, so a DBNull cell is not skipped.
                    // DBNull.ToString() returns an empty string, so a missing category name
                    // becomes "" instead of the entity default. VendorId, VendorName, VendorCode,
                    // BrandName, DeductType, component, grade and plusMaterial behave the same
                    // way.
                    if (dt.Columns.Contains("CateName") && dt.Columns.Contains("CateName"))
                    {
                        item.CateName = dr["CateName"].ToString();
                    }

                    if (dt.Columns.Contains("VendorId") && dt.Columns.Contains("VendorId"))
                    {
                        item.VendorId = dr["VendorId"].ToString();
                    }
                    if (dt.Columns.Contains("VendorName") && dt.Columns.Contains("VendorName"))
                    {
                        item.VendorName = dr["VendorName"].ToString();
                    }
                    if (dt.Columns.Contains("VendorCode") && dt.Columns.Contains("VendorCode"))
                    {
                        item.VendorCode = dr["VendorCode"].ToString();
                    }
                    if (dt.Columns.Contains("MaxStock") && dr["MaxStock"] != DBNull.Value)
                    {
                        item.MaxStock = dr["MaxStock"].ToString().GetDecimal();
                    }
                    if (dt.Columns.Contains("MinStock") && dr["MinStock"] != DBNull.Value)
                    {
                        item.MinStock = dr["MinStock"].ToString().GetDecimal();
                    }
                    if (dt.Columns.Contains("IsMultiPackage") && dr["IsMultiPackage"] != DBNull.Value)
                    {
                        item.IsMultiPackage = dr["IsMultiPackage"].ToString().GetInt();
                    }
                    if (dt.Columns.Contains("ItemImageValue") && dr["ItemImageValue"] != DBNull.Value)
                    {
                        // A direct cast, so any non-null value in this column must already be a
                        // byte array; a value of another type throws InvalidCastException and
                        // aborts the whole conversion.
                        item.ItemImageValue = (byte[])dr["ItemImageValue"];
                    }
                    if (dt.Columns.Contains("WholePrice1") && dr["WholePrice1"] != DBNull.Value)
                    {
                        // Here GetDecimal(3) is applied to the cell object itself rather than to
                        // its ToString() text as the other price fields do, so it goes through
                        // whichever GetDecimal extension accepts an object.
                        item.WholePrice1 = dr["WholePrice1"].GetDecimal(3);
                    }
                    if (dt.Columns.Contains("ItemImageName") && dr["ItemImageName"] != DBNull.Value)
                    {
                        item.ItemImageName = dr["ItemImageName"].ToString();
                    }
                    // When the SortNo column exists, a DBNull cell is replaced with 0. When the
                    // column is absent, SortNo keeps its default.
                    if (dt.Columns.Contains("SortNo"))
                    {
                        if (dr["SortNo"] != DBNull.Value)
                        {
                            item.SortNo = dr["SortNo"].ToString().GetInt();
                        }
                        else
                        {
                            item.SortNo = 0;
                        }
                    }
                    // Same shape as SortNo: a present-but-null UnPrice becomes the string "0"; an
                    // absent column changes nothing.
                    if (dt.Columns.Contains("UnPrice"))
                    {
                        if (dr["UnPrice"] != DBNull.Value)
                        {
                            item.UnPrice = dr["UnPrice"].ToString();
                        }
                        else
                        {
                            item.UnPrice = "0";
                        }
                    }
                    // A present-but-null UnQuantity becomes "0".
                    if (dt.Columns.Contains("UnQuantity"))
                    {
                        if (dr["UnQuantity"] != DBNull.Value)
                        {
                            item.UnQuantity = dr["UnQuantity"].ToString();
                        }
                        else
                        {
                            item.UnQuantity = "0";
                        }
                    }
                    // A present-but-null IsLabelPrint becomes "0".
                    if (dt.Columns.Contains("IsLabelPrint"))
                    {
                        if (dr["IsLabelPrint"] != DBNull.Value)
                        {
                            item.IsLabelPrint = dr["IsLabelPrint"].ToString();
                        }
                        else
                        {
                            item.IsLabelPrint = "0";
                        }
                    }
                    // Unlike the other flags, a present-but-null IsEnjoyVIPPrice defaults to "1"
                    // rather than "0".
                    if (dt.Columns.Contains("IsEnjoyVIPPrice"))
                    {
                        if (dr["IsEnjoyVIPPrice"] != DBNull.Value)
                        {
                            item.IsEnjoyVIPPrice = dr["IsEnjoyVIPPrice"].ToString();
                        }
                        else
                        {
                            item.IsEnjoyVIPPrice = "1";
                        }
                    }
                    if (dt.Columns.Contains("ElecPLU") && dr["ElecPLU"] != DBNull.Value)
                    {
                        item.ElecPLU = dr["ElecPLU"].ToString();
                    }
                    if (dt.Columns.Contains("BrandName") && dt.Columns.Contains("BrandName"))
                    {
                        item.BrandName = dr["BrandName"].ToString();
                    }
                    if (dt.Columns.Contains("DeductType") && dt.Columns.Contains("DeductType"))
                    {
                        item.DeductType = dr["DeductType"].ToString();
                    }

                    // WholePrice2 to WholePrice5 go through ToString() first, unlike WholePrice1
                    // above.
                    if (dt.Columns.Contains("WholePrice2") && dr["WholePrice2"] != DBNull.Value)
                    {
                        item.WholePrice2 = dr["WholePrice2"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("WholePrice3") && dr["WholePrice3"] != DBNull.Value)
                    {
                        item.WholePrice3 = dr["WholePrice3"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("WholePrice4") && dr["WholePrice4"] != DBNull.Value)
                    {
                        item.WholePrice4 = dr["WholePrice4"].ToString().GetDecimal(3);
                    }
                    if (dt.Columns.Contains("WholePrice5") && dr["WholePrice5"] != DBNull.Value)
                    {
                        item.WholePrice5 = dr["WholePrice5"].ToString().GetDecimal(3);
                    }

                    if (dt.Columns.Contains("IsOnlineSale") && dr["IsOnlineSale"] != DBNull.Value)
                    {
                        item.IsOnlineSale = dr["IsOnlineSale"].ToString();
                    }
                    if (dt.Columns.Contains("IsFree") && dr["IsFree"] != DBNull.Value)
                    {
                        item.IsFree = dr["IsFree"].ToString();
                    }

                    if (dt.Columns.Contains("Define4") && dr["Define4"] != DBNull.Value)
                    {
                        item.Define4 = dr["Define4"].ToString();
                    }
                    if (dt.Columns.Contains("CateCode") && dr["CateCode"] != DBNull.Value)
                    {
                        item.CateCode = dr["CateCode"].ToString();
                    }
                    // SelfNum is always set when its column exists: the cell text, or "" for
                    // DBNull.
                    if (dt.Columns.Contains("SelfNum"))
                    {
                        item.SelfNum = dr["SelfNum"] != DBNull.Value ? dr["SelfNum"].ToString() : "";
                    }
                    // Presence-only check again, so a null component becomes "" via
                    // DBNull.ToString(); grade and plusMaterial below behave the same.
                    if (dt.Columns.Contains("component") && dt.Columns.Contains("component"))
                    {
                        item.component = dr["component"].ToString();
                    }
                    if (dt.Columns.Contains("grade") && dt.Columns.Contains("grade"))
                    {
                        item.grade = dr["grade"].ToString();
                    }
                    if (dt.Columns.Contains("plusMaterial") && dt.Columns.Contains("plusMaterial"))
                    {
                        item.plusMaterial = dr["plusMaterial"].ToString();
                    }
                    if (dt.Columns.Contains("userDefined1") && dr["userDefined1"] != DBNull.Value)
                    {
                        item.userDefined1 = dr["userDefined1"].ToString();
                    }
                    if (dt.Columns.Contains("userDefined2") && dr["userDefined2"] != DBNull.Value)
                    {
                        item.userDefined2 = dr["userDefined2"].ToString();
                    }
                    if (dt.Columns.Contains("userDefined3") && dr["userDefined3"] != DBNull.Value)
                    {
                        item.userDefined3 = dr["userDefined3"].ToString();
                    }
                    if (dt.Columns.Contains("userDefined4") && dr["userDefined4"] != DBNull.Value)
                    {
                        item.userDefined4 = dr["userDefined4"].ToString();
                    }
                    if (dt.Columns.Contains("userDefined5") && dr["userDefined5"] != DBNull.Value)
                    {
                        item.userDefined5 = dr["userDefined5"].ToString();
                    }
                    if (dt.Columns.Contains("grossWeight") && dr["grossWeight"] != DBNull.Value)
                    {
                        item.grossWeight = dr["grossWeight"].ToString().GetDecimal(3);
                    }
                    // lyRate passes 2 to GetDecimal, unlike the 3 used for prices and grossWeight.
                    if (dt.Columns.Contains("lyRate") && dr["lyRate"] != DBNull.Value)
                    {
                        item.lyRate = dr["lyRate"].ToString().GetDecimal(2);
                    }
                    if (dt.Columns.Contains("shoppeId") && dr["shoppeId"] != DBNull.Value)
                    {
                        item.shoppeId = dr["shoppeId"].ToString();
                    }
                    if (dt.Columns.Contains("shoppeNo") && dr["shoppeNo"] != DBNull.Value)
                    {
                        item.shoppeNo = dr["shoppeNo"].ToString();
                    }
                    if (dt.Columns.Contains("shoppeName") && dr["shoppeName"] != DBNull.Value)
                    {
                        item.shoppeName = dr["shoppeName"].ToString();
                    }
                    if (dt.Columns.Contains("CustProductionDate") && dr["CustProductionDate"] != DBNull.Value)
                    {
                        item.CustProductionDate = dr["CustProductionDate"].ToString();
                    }
                    if (dt.Columns.Contains("InternalCode") && dr["InternalCode"] != DBNull.Value)
                    {
                        item.InternalCode = dr["InternalCode"].ToString();
                    }
                    if (dt.Columns.Contains("defaultImagePath") && dr["defaultImagePath"] != DBNull.Value)
                    {
                        item.defaultImagePath = dr["defaultImagePath"].ToString();
                    }
                    if (dt.Columns.Contains("isSamePrice") && dr["isSamePrice"] != DBNull.Value)
                    {
                        item.isSamePrice = dr["isSamePrice"].ToString();
                    }
                    if (dt.Columns.Contains("printKitSeting") && dr["printKitSeting"] != DBNull.Value)
                    {
                        item.printKitSeting = dr["printKitSeting"].ToString();
                    }
                    if (dt.Columns.Contains("printLabSeting") && dr["printLabSeting"] != DBNull.Value)
                    {
                        item.printLabSeting = dr["printLabSeting"].ToString();
                    }
                    if (dt.Columns.Contains("businessCode") && dr["businessCode"] != DBNull.Value)
                    {
                        item.businessCode = dr["businessCode"].ToString();
                    }
                    if (dt.Columns.Contains("spufavoriteId") && dr["spufavoriteId"] != DBNull.Value)
                    {
                        item.spufavoriteId = dr["spufavoriteId"].ToString();
                    }
                    if (dt.Columns.Contains("spufavoriteSeqNo") && dr["spufavoriteSeqNo"] != DBNull.Value)
                    {
                        item.spufavoriteSeqNo = dr["spufavoriteSeqNo"].ToString();
                    }




                    // Every row produces exactly one entity, even when only Id (or nothing) was
                    // filled.
                    items.Add(item);
                }
            }
            // Row order in the list matches row order in the table, and LineNo mirrors it.
            return items;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool IsExistById(string brandId)
        {
            // Counts rows in POS_Item whose BrandId matches the argument and that are neither
            // deleted nor system rows. ifnull(IsSys,0)=0 makes a NULL IsSys count as a non-system
            // row.
            string sql = " SELECT COUNT(1) FROM POS_Item WHERE IsDelete=0 AND ifnull(IsSys,0)=0 AND BrandId = @brandId ";

            // The value is bound as a parameter, not concatenated, so quotes in the id do not
            // change the SQL.
            SQLiteParameter[] spar = new SQLiteParameter[]
            {
                new SQLiteParameter("@brandId",DbType.String,50)
            };
            spar[0].Value = brandId;

            // ExecuteScalar yields the first column of the first row, i.e. the COUNT(1) value.
            var result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql, spar);
            int cmdresult = 0;
            // A null scalar leaves the count at 0, which makes the method return false.
            if (result != null)
            {
                cmdresult = (Convert.ToInt32(result));
            }
            // Any positive count means at least one live, non-system item uses that BrandId.
            if (cmdresult > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Returns live POS_Item rows, each joined with its stock quantity, unit, category, brand,
        /// vendor, extension and shoppe data. strWhere and parameter narrow the result.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();

            // Every join is LEFT JOIN, so items lacking a unit, category, stock row and so on are
            // still returned with NULLs in those columns. An item with several matching POS_Stock
            // rows appears once per row. Multiplying Qty by 1.000 makes it a real number, and a
            // missing stock row gives 0.0. elecPLUName is the absolute value of elecPLU, falling
            // back to ItemCode when elecPLU is NULL. lyRate and shoppeId follow the same rule. A
            // non-empty ext.shoppeId wins. Otherwise a vendor whose contractType is 'LY' or 'ZL'
            // supplies deRate and its contractType. Else 0 and ''. For example, an item with no
            // shoppeId whose vendor has contractType 'ZL' and deRate 5 gets lyRate 5 and shoppeId
            // 'ZL'.
            strSql.Append($@" SELECT * FROM (SELECT A.*,ABS(ifnull(A.elecPLU,A.ItemCode)) AS elecPLUName,ifnull(K.Qty,0)*1.000 AS Qty, B.UnitName ,pc.CateName,pc.CateCode,pc.Id CateId,pc.businessCode,pc.aiStatus,pc.Pid,bd.BrandName,ve.VendorName,ext.isBatchCtl,
                                                                   ext.component,ext.grossWeight,ext.grade,ext.plusMaterial,ext.userDefined1,ext.userDefined2,ext.userDefined3,ext.userDefined4,ext.userDefined5,
                                                                   CASE WHEN IFNULL(ext.shoppeId, '') <> '' THEN ext.lyRate  WHEN(ve.contractType = 'LY' OR ve.contractType = 'ZL') THEN  ve.deRate ELSE 0   END AS lyRate, 
                                                                   CASE WHEN IFNULL(ext.shoppeId, '') <> '' THEN ext.shoppeId  WHEN(ve.contractType = 'LY' OR ve.contractType = 'ZL') THEN  ve.contractType ELSE '' END AS shoppeId,
                                                                   ext.printKitSeting,ext.printLabSeting,sh.shoppeNo,sh.shoppeName,ve.VendorCode,ext.purStsUnitName,ext.mapCode,ext.stkmapCode,ext.mapCodeQty,ext.isAppoint,ext.dftPosId,ext.presentItemJson,ext.dynamicAttr,
                                                                   ext.inputTaxPercent, ext.untaxPurchasePrice, ext.salesTaxPercent 
                                                                   FROM POS_Item A LEFT JOIN POS_Unit B ON A.UnitId=B.Id
                                                                             LEFT JOIN POS_Stock K ON A.Id=K.ItemId
                                                                             LEFT JOIN POS_Category pc ON A.CategoryId=pc.Id
                                                                             LEFT JOIN POS_Brand bd ON A.BrandId=bd.Id
                                                                             LEFT JOIN POS_Vendor ve ON A.VendorId=ve.Id
                                                                             LEFT JOIN POS_Itemext ext ON A.Id=ext.Id
                                                                             LEFT JOIN POS_ItemShoppe sh  ON ext.shoppeId=sh.Id
                                                                    WHERE A.IsDelete=0
                                    ) K ");
            // Filters on the IsDelete column that A.* carries out of the subquery.
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended verbatim right after the outer filter, so it must begin
                // with a connective such as " AND " and may name any column of the subquery,
                // including the computed Qty, lyRate and shoppeId. Any @names it uses must be
                // supplied in parameter.
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Same shape as GetList but reads POS_ItemSpu instead of POS_Item. Its column list omits
        /// elecPLUName, aiStatus, Pid, isBatchCtl, VendorCode and purStsUnitName.
        /// </summary>
        public DataSet GetSpuList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();

            // Stock, unit, category, brand, vendor, extension and shoppe tables are all joined on
            // the SPU row's own Id and foreign keys. The lyRate/shoppeId CASE expressions are
            // identical to GetList's.
            strSql.Append($@" SELECT * FROM (SELECT A.*,ifnull(K.Qty,0)*1.000 AS Qty, B.UnitName ,pc.CateName,pc.CateCode,pc.Id CateId,pc.businessCode,bd.BrandName,ve.VendorName,/*ext.exCode,ext.exName,*/
                                                                   ext.component,ext.grossWeight,ext.grade,ext.plusMaterial,ext.userDefined1,ext.userDefined2,ext.userDefined3,ext.userDefined4,ext.userDefined5,
                                                                   CASE WHEN IFNULL(ext.shoppeId, '') <> '' THEN ext.lyRate  WHEN(ve.contractType = 'LY' OR ve.contractType = 'ZL') THEN  ve.deRate ELSE 0   END AS lyRate, 
                                                                   CASE WHEN IFNULL(ext.shoppeId, '') <> '' THEN ext.shoppeId  WHEN(ve.contractType = 'LY' OR ve.contractType = 'ZL') THEN  ve.contractType ELSE '' END AS shoppeId,
                                                                   ext.printKitSeting,ext.printLabSeting,sh.shoppeNo,sh.shoppeName,ext.mapCode,ext.stkmapCode,ext.mapCodeQty,ext.isAppoint,ext.dftPosId,ext.presentItemJson,ext.dynamicAttr,
                                                                   ext.inputTaxPercent, ext.untaxPurchasePrice, ext.salesTaxPercent 
                                                                   FROM POS_ItemSpu A LEFT JOIN POS_Unit B ON A.UnitId=B.Id
                                                                             LEFT JOIN POS_Stock K ON A.Id=K.ItemId
                                                                             LEFT JOIN POS_Category pc ON A.CategoryId=pc.Id
                                                                             LEFT JOIN POS_Brand bd ON A.BrandId=bd.Id
                                                                             LEFT JOIN POS_Vendor ve ON A.VendorId=ve.Id
                                                                             LEFT JOIN POS_Itemext ext ON A.Id=ext.Id
                                                                             LEFT JOIN POS_ItemShoppe sh  ON ext.shoppeId=sh.Id
                                                                    WHERE A.IsDelete=0
                                    ) K ");
            // The caller's strWhere follows this text directly, so it must start with a connective
            // such as " AND ".
            strSql.Append(" WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }


        /// <summary>
        /// 查询某个商品是否已经被使用
        /// </summary>
        public bool JudgeItem(string itemid)
        {
            // Decides whether an item may be treated as unused. The item counts as used if any
            // stock ledger, stock in/out detail, promotion item, purchase detail or sales detail
            // row references it.
            StringBuilder strSql = new StringBuilder();
            // The five SELECTs are joined with UNION, which removes duplicates; only whether any
            // row comes back matters.
            strSql.Append($@"SELECT ItemId FROM POS_StockLedger  WHERE ItemId=@itemid ");
            strSql.Append($@" UNION SELECT ItemId FROM POS_STKOutInDetail  WHERE ItemId=@itemid");
            strSql.Append($@" UNION SELECT ItemId FROM POS_PromItem  WHERE ItemId=@itemid");
            strSql.Append($@" UNION SELECT ItemId FROM POS_PurchaseDetail  WHERE ItemId=@itemid");
            strSql.Append($@" UNION SELECT ItemId FROM POS_SalesDetail  WHERE ItemId=@itemid");


            // One named parameter is enough even though @itemid appears five times, because SQLite
            // binds all occurrences of the same name to one value.
            SQLiteParameter[] parameter =
       {
            new SQLiteParameter("@itemid",DbType.String,50)
      };
            ((parameter[0]).Value) = itemid;


            // Returns false when the item is referenced anywhere and true when no row came back,
            // so true means the item has never been used.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0].Rows.Count != 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Like GetList over POS_Item, but it also excludes system rows and returns one page in a
        /// chosen order. pageIndex is 1-based, and only the first element of orderbyStr is read.
        /// </summary>
        public DataSet GetListItemStock(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, params string[] orderbyStr)
        {
            StringBuilder strSql = new StringBuilder();
            // The outer filter keeps rows with IsDelete=0 and IsSys not equal to 1; a NULL IsSys
            // counts as 0 and is kept.
            strSql.Append($@"SELECT * FROM (SELECT PI.*,ifnull(PS.Qty,0)*1.000 AS Qty,u.UnitName,ca.CateCode,ca.CateName,ca.aiStatus,ca.businessCode,bd.BrandName,ve.VendorName,ca.id CateId,ex.isBatchCtl,
                                            ex.component,ex.grossWeight,ex.grade,ex.plusMaterial,ex.userDefined1,ex.userDefined2,ex.userDefined3,ex.userDefined4,ex.userDefined5,
                                            CASE WHEN IFNULL(ex.shoppeId, '') <> '' THEN ex.lyRate  WHEN(ve.contractType = 'LY' OR ve.contractType = 'ZL') THEN  ve.deRate ELSE 0   END AS lyRate, 
                                            CASE WHEN IFNULL(ex.shoppeId, '') <> '' THEN ex.shoppeId  WHEN(ve.contractType = 'LY' OR ve.contractType = 'ZL') THEN  ve.contractType ELSE '' END AS shoppeId,
                                            ex.printKitSeting,ex.printLabSeting,sh.shoppeNo,sh.shoppeName,ex.purStsUnitName,ex.mapCode,ex.stkmapCode,ex.mapCodeQty,ex.isAppoint,ex.dftPosId,ex.presentItemJson,ex.dynamicAttr,
                                            ex.inputTaxPercent, ex.untaxPurchasePrice, ex.salesTaxPercent 
                                            FROM POS_ITEM PI LEFT JOIN POS_Stock PS ON PI.ID=PS.ItemId 
                                                LEFT JOIN POS_Unit u ON PI.Unitid=u.Id 
                                                LEFT JOIN POS_Category ca  ON PI.CategoryId=ca.Id
                                                 LEFT JOIN POS_Brand bd ON PI.BrandId=bd.Id
                                                 LEFT JOIN POS_Vendor ve ON PI.VendorId=ve.Id
                                                 LEFT JOIN POS_Itemext ex ON PI.ID=ex.ID
                                                 LEFT JOIN POS_ItemShoppe sh  ON ex.shoppeId=sh.Id
                                            ) tt  WHERE IsDelete=0  AND ifnull(IsSys,0)<>1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere lands between the filter and the ORDER BY, so it must start with a
                // connective such as " AND " and must not contain its own ORDER BY or LIMIT.
                strSql.Append(strWhere);
            }

            string orderbyString = string.Empty;

            // No ordering argument, or an empty array, leaves orderbyString empty, which selects
            // the final MeasureFlag ordering.
            if (orderbyStr != null && orderbyStr.Length > 0)
            {
                orderbyString = orderbyStr[0].ToString();
            }

            // Order codes: "0" ItemCode, "1" CreatedTime newest first, "2" ItemName, "3"
            // RetailPrice, "4" spuCode then color then size. Any other value falls through to
            // MeasureFlag descending.
            if (orderbyString == "1")

            {
                // Offset skips whole earlier pages: with pageSize 20 and pageIndex 3, LIMIT 20
                // OFFSET 40 returns rows 41 to 60.
                strSql.AppendFormat($@" order by CreatedTime desc limit {pageSize} offset {(pageIndex - 1) * pageSize} ");
            }
            else if (orderbyString == "2")
            {
                strSql.AppendFormat($@" order by ItemName limit {pageSize} offset {(pageIndex - 1) * pageSize} ");
            }
            else if (orderbyString == "3")
            {
                strSql.AppendFormat($@" order by RetailPrice limit {pageSize} offset {(pageIndex - 1) * pageSize} ");
            }
            else if (orderbyString == "0")
            {
                strSql.AppendFormat($@" order by ItemCode limit {pageSize} offset {(pageIndex - 1) * pageSize} ");
            }
            else if (orderbyString == "4")
            {
                // Sorting by spuCode, color and size keeps the variants of one SPU next to each
                // other within the page.
                strSql.AppendFormat($@" order by spuCode,color,size limit {pageSize} offset {(pageIndex - 1) * pageSize} ");
            }
            else
            {
                // Default branch, also taken for unrecognised codes.
                strSql.AppendFormat($@" order by MeasureFlag desc  limit {pageSize} offset {(pageIndex - 1) * pageSize} ");
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Returns raw POS_Item rows with no joins, so strWhere can refer only to POS_Item's own
        /// columns.
        /// </summary>
        public DataSet GetListItemStockId(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended right after IsDelete=0 and must begin with a connective.
            strSql.Append($@"SELECT * FROM POS_Item  WHERE  IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Returns live POS_Item rows whose MeasureFlag is 'Z' or 'S', with no joins. strWhere,
        /// which must start with a connective, narrows the result further.
        /// </summary>
        public DataSet GetWeightCountItemList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append($@"SELECT * FROM POS_Item  WHERE  MeasureFlag in('Z','S') and IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
    }
}
