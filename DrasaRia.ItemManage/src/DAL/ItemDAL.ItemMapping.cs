/*
 * Reads item master data from the local SQLite database and turns result tables into ItemMaster
 * objects. GetListByPageYun builds one query that joins each item to its stock, category, vendor,
 * unit, extension and brand rows. It derives display names and contract figures, appends the
 * caller's filter, and returns the raw DataSet through the shared SQLHelper instance.
 * DataTableToList then walks any DataTable row by row and copies each column it finds into the
 * matching ItemMaster property, so it accepts tables from this query or from others with fewer
 * columns. For each item it also attaches the related entries held in the CommonParam singleton's
 * LstCommeal, so that list has to be filled before conversion for items to carry them.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 类ItemDAL。
    /// </summary>
    public partial class ItemDAL
    {
        #region 按云平台列表查询
        /// <summary>
        /// 根据条件查询商品列表,供云平台使用。
        /// </summary>
        public DataSet GetListByPageYun(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string SortColumn = null, int Sortding = 0)
        {
            StringBuilder strSql = new StringBuilder();
            // The outer SELECT returns every column of the inner query K plus fixed columns:
            // MinPriceshow, WholePrice1Show, VipPrice1Show, RetailPriceShow, PurchasePriceShow,
            // Composition and Fabric as empty strings, and Effectivedays as the text '0'. The
            // returned table therefore carries these columns even though nothing in this query
            // fills them.
            strSql.Append("SELECT *,'' as MinPriceshow,'' as WholePrice1Show,'' as VipPrice1Show,'' as RetailPriceShow,'' as PurchasePriceShow,'0' as Effectivedays,'' as Composition,'' as Fabric FROM (SELECT ");
            // IsPointName gets the yes label only for 'Y'. Every other value, null included, falls
            // to the no label.
            strSql.Append("CASE pi.IsPoint WHEN 'Y' THEN '是' ELSE '否'  END IsPointName");
            // ItemTypeName maps N, G and P to the ordinary, combination and packaged item labels.
            // Every other code, null included, falls through to the service label.
            strSql.Append(",CASE pi.ItemType WHEN 'N' THEN '普通商品' WHEN 'G' THEN '组合商品' WHEN 'P' THEN '包装商品' ELSE '服务' END ItemTypeName");
            // Only '1' (stopped sale) and '0' (normal) have labels here. Any other Status value
            // has no ELSE branch and gives a null StatusName.
            strSql.Append(",CASE Status WHEN '1' THEN '停售' WHEN '0' THEN '正常' END StatusName  ");
            // MeasureFlagName has labels only for P, Z, S and J. Any other flag, or a null flag,
            // gives a null name because there is no ELSE branch.
            strSql.Append(",CASE pi.MeasureFlag WHEN 'P' THEN '普通' WHEN 'Z' THEN '计重' WHEN 'S' THEN '计数' WHEN 'J' THEN '监管' END MeasureFlagName  ");
            // Category columns come through a left join, so an item without a matching category
            // still appears, with null CateName, CateCode, CateId, businessCode and PId.
            strSql.Append(",  pi.*,u.UnitName,pc.CateName,pc.CateCode,pc.Id CateId,pc.businessCode,pi.CreatedTime,pc.PId");
            strSql.Append(",pv.VendorName,pv.VendorCode ");
            // Extension columns come from the pos_itemext row whose id equals the item id. An item
            // without such a row gets nulls in all of them, and DataTableToList then handles each
            // column by its own null rule.
            strSql.Append(",kz.component,kz.grade,kz.plusMaterial,kz.userDefined1,kz.userDefined2,kz.userDefined3,kz.userDefined4 ");
            strSql.Append(",kz.userDefined5,kz.mapCode,kz.stkmapCode,kz.mapCodeQty,kz.isAppoint,kz.dftPosId,kz.presentItemJson ");
            // Items with no POS_Stock row for their own store get 0 instead of null. Multiplying
            // by 1.000 makes SQLite return a real value, so an integer stock of 5 comes back as
            // 5.0.
            strSql.Append(" ,ifnull(A.Qty,0)*1.000 Qty,pi.CustProductionDate ");
            strSql.Append(",pb.BrandName ");
            // Define5 is a fixed empty string and is not read from any table.
            strSql.Append(",'' as Define5 ");
            strSql.Append(",  kz.inputTaxPercent,kz.untaxPurchasePrice,kz.salesTaxPercent,  ");
            // lyRate and shoppeId follow the same rule. An extension row with a non-empty shoppeId
            // wins (IFNULL makes null count as empty) and supplies its own lyRate and shoppeId.
            // Failing that, a vendor whose contractType is 'LY' or 'ZL' supplies deRate as lyRate
            // and the contract type itself as shoppeId. Otherwise lyRate is 0 and shoppeId is ''.
            // Example: no shoppeId, vendor contractType 'ZL', deRate 12 gives lyRate 12 and
            // shoppeId 'ZL'.
            strSql.Append(" CASE WHEN IFNULL(kz.shoppeId, '') <> '' THEN kz.lyRate ");
            strSql.Append(" WHEN(pv.contractType = 'LY' OR pv.contractType = 'ZL') THEN ");
            strSql.Append(" pv.deRate ELSE 0   END AS lyRate,  CASE WHEN IFNULL(kz.shoppeId, '') <> '' THEN kz.shoppeId ");
            strSql.Append(" WHEN(pv.contractType = 'LY' OR pv.contractType = 'ZL') THEN ");
            strSql.Append(" pv.contractType ELSE '' END AS shoppeId ");
            // POS_Item drives the query. Every other table is left-joined, so a missing lookup row
            // never drops an item from the result.
            strSql.Append(" FROM POS_Item pi left JOIN ");
            // Stock is matched on both item and store, so a stock row for the same item in another
            // store is not picked up. Several stock rows matching one item would repeat that item
            // in the result.
            strSql.Append("  POS_Stock A  ON A.ItemId=pi.ID AND A.StoreId=pi.StoreId LEFT JOIN POS_Category pc ON pi.CategoryId=pc.Id");
            // An item with no vendor or unit keeps its row, with null VendorName, VendorCode and
            // UnitName. The vendor row also feeds the lyRate and shoppeId rule above.
            strSql.Append(" LEFT JOIN POS_Vendor pv ON pi.VendorId=pv.Id LEFT JOIN POS_Unit u ON pi.UnitId=u.Id");
            strSql.Append(" LEFT JOIN pos_itemext kz ON pi.id=kz.id");
            // A missing brand gives a null BrandName. DataTableToList turns that null into the
            // empty string.
            strSql.Append(" LEFT JOIN POS_Brand pb ON pi.BrandId = pb.Id");
            // The filter is applied in the outer query, on the IsDelete column the inner query
            // exposes. Rows whose IsDelete is anything other than 0, null included, never reach
            // callers.
            strSql.Append(") as K WHERE IsDelete=0  ");
            // strWhere is appended directly after 'IsDelete=0 ', so it has to begin with a
            // connector such as AND. It can also carry ORDER BY or LIMIT clauses, and parameter
            // supplies the values for any placeholders it names. A null or empty strWhere leaves
            // only the IsDelete filter.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // The finished text and the caller's parameters go to ExecuteDataSet on the helper
            // obtained from the SQLHelper singleton, and its DataSet is returned as is.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

        #region dataTable转List
        /// <summary>
        /// dataTable转List
        /// </summary>
        public List<ItemMaster> DataTableToList(DataTable dt)
        {
            // The list is created up front, so a null table or a table with no rows yields an
            // empty list, never null.
            List<ItemMaster> lstValue = new List<ItemMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Rows are converted in table order, and the list keeps that order.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow drWorkDay = dt.Rows[i];
                    // Each row gets a fresh model, so a column that is absent or null leaves that
                    // property at whatever ItemMaster sets by default, except where a block below
                    // writes an explicit fallback.
                    ItemMaster model = new ItemMaster();
                    // LineNo is 1-based: the third row of the table gets 3.
                    model.LineNo = i + 1;
                    // Each column is guarded by Columns.Contains, so the same mapper accepts
                    // tables that carry only some of these columns. Most blocks also skip DBNull
                    // values; the blocks without that second check are noted where they occur.
                    if (dt.Columns.Contains("Id"))
                    {
                        if (drWorkDay["Id"] != DBNull.Value)
                        {
                            model.Id = drWorkDay["Id"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("StoreId"))
                    {
                        if (drWorkDay["StoreId"] != DBNull.Value)
                        {
                            model.StoreId = drWorkDay["StoreId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CategoryId"))
                    {
                        if (drWorkDay["CategoryId"] != DBNull.Value)
                        {
                            model.CategoryId = drWorkDay["CategoryId"].ToString();
                            // CategoryMasterId mirrors CategoryId only when the category cell is
                            // non-null. Otherwise both stay at their defaults.
                            model.CategoryMasterId = model.CategoryId;
                        }
                    }
                    if (dt.Columns.Contains("BrandId"))
                    {
                        if (drWorkDay["BrandId"] != DBNull.Value)
                        {
                            model.BrandId = drWorkDay["BrandId"].ToString();
                        }
                    }
                   
                    if (dt.Columns.Contains("PurchasePrice"))
                    {
                        if (drWorkDay["PurchasePrice"] != DBNull.Value)
                        {
                            // Values go through their string form before parsing. Price columns
                            // pass 4 as the second argument to DataParse.GetDecimal, quantity-like
                            // columns such as Qty, grossWeight and DeductValue pass 3, lyRate
                            // passes 2 and the tax columns pass 5. A new column should follow its
                            // group.
                            model.PurchasePrice = DataParse.GetDecimal(drWorkDay["PurchasePrice"].ToString(),4);
                        }
                    }
                    if (dt.Columns.Contains("InitStock"))
                    {
                        if (drWorkDay["InitStock"] != DBNull.Value)
                        {
                            // InitStock, PackFactor, ValidityDays, MaxStock and MinStock use the
                            // single-argument overload instead.
                            model.InitStock = DataParse.GetDecimal(drWorkDay["InitStock"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("RetailPrice"))
                    {
                        if (drWorkDay["RetailPrice"] != DBNull.Value)
                        {
                            model.RetailPrice = DataParse.GetDecimal(drWorkDay["RetailPrice"].ToString(), 4);
                            // PromDiscPrice is seeded with the same retail value, and only when
                            // RetailPrice is non-null.
                            model.PromDiscPrice = model.RetailPrice;
                        }
                    }
                    if (dt.Columns.Contains("MinPrice"))
                    {
                        if (drWorkDay["MinPrice"] != DBNull.Value)
                        {
                            model.MinPrice = DataParse.GetDecimal(drWorkDay["MinPrice"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("VipPrice1"))
                    {
                        if (drWorkDay["VipPrice1"] != DBNull.Value)
                        {
                            model.VipPrice1 = DataParse.GetDecimal(drWorkDay["VipPrice1"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("VipPrice2"))
                    {
                        if (drWorkDay["VipPrice2"] != DBNull.Value)
                        {
                            model.VipPrice2 = DataParse.GetDecimal(drWorkDay["VipPrice2"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("VipPrice3"))
                    {
                        if (drWorkDay["VipPrice3"] != DBNull.Value)
                        {
                            model.VipPrice3 = DataParse.GetDecimal(drWorkDay["VipPrice3"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("VipPrice4"))
                    {
                        if (drWorkDay["VipPrice4"] != DBNull.Value)
                        {
                            model.VipPrice4 = DataParse.GetDecimal(drWorkDay["VipPrice4"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("VipPrice5"))
                    {
                        if (drWorkDay["VipPrice5"] != DBNull.Value)
                        {
                            model.VipPrice5 = DataParse.GetDecimal(drWorkDay["VipPrice5"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("ItemCode"))
                    {
                        if (drWorkDay["ItemCode"] != DBNull.Value)
                        {
                            model.ItemCode = drWorkDay["ItemCode"].ToString();
                            // GroupBarCode is seeded from ItemCode, and only when ItemCode is
                            // non-null.
                            model.GroupBarCode = model.ItemCode;
                        }
                    }
                    if (dt.Columns.Contains("BarCode"))
                    {
                        // A null bar code reads as empty: the main screen's item search reads it.
                        model.BarCode = drWorkDay["BarCode"].ToString();
                    }
                    if (dt.Columns.Contains("IsDiscount"))
                    {
                        if (drWorkDay["IsDiscount"] != DBNull.Value)
                        {
                            // IsDiscount, IsPoint, IsColorSize, IsOnlineSale, IsFree and
                            // IsInventory stay strings. IsStock, IsDelete, IsUpload,
                            // IsMultiPackage, isAppoint and isBatchCtl go through
                            // DataParse.GetInt, so flag properties on the model are not all of one
                            // type.
                            model.IsDiscount = drWorkDay["IsDiscount"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("StyleId"))
                    {
                        if (drWorkDay["StyleId"] != DBNull.Value)
                        {
                            model.StyleId = drWorkDay["StyleId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ItemType"))
                    {
                        if (drWorkDay["ItemType"] != DBNull.Value)
                        {
                            model.ItemType = drWorkDay["ItemType"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("PackFactor"))
                    {
                        if (drWorkDay["PackFactor"] != DBNull.Value)
                        {
                            model.PackFactor = DataParse.GetDecimal(drWorkDay["PackFactor"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("DeductValue"))
                    {
                        if (drWorkDay["DeductValue"] != DBNull.Value)
                        {
                            model.DeductValue = DataParse.GetDecimal(drWorkDay["DeductValue"].ToString(), 3);
                        }
                    }
                    if (dt.Columns.Contains("ValidityDays"))
                    {
                        if (drWorkDay["ValidityDays"] != DBNull.Value)
                        {
                            model.ValidityDays = DataParse.GetDecimal(drWorkDay["ValidityDays"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("Status"))
                    {
                        if (drWorkDay["Status"] != DBNull.Value)
                        {
                            model.Status = drWorkDay["Status"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsColorSize"))
                    {
                        if (drWorkDay["IsColorSize"] != DBNull.Value)
                        {
                            model.IsColorSize = drWorkDay["IsColorSize"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("FirstWord"))
                    {
                        if (drWorkDay["FirstWord"] != DBNull.Value)
                        {
                            model.FirstWord = drWorkDay["FirstWord"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Remark"))
                    {
                        if (drWorkDay["Remark"] != DBNull.Value)
                        {
                            model.Remark = drWorkDay["Remark"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ItemName"))
                    {
                        if (drWorkDay["ItemName"] != DBNull.Value)
                        {
                            model.ItemName = drWorkDay["ItemName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsStock"))
                    {
                        if (drWorkDay["IsStock"] != DBNull.Value)
                        {
                            // IsStock is parsed to an integer from the cell's string form.
                            model.IsStock = DataParse.GetInt(drWorkDay["IsStock"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("MeasureFlag"))
                    {
                        if (drWorkDay["MeasureFlag"] != DBNull.Value)
                        {
                            model.MeasureFlag = drWorkDay["MeasureFlag"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ImageName"))
                    {
                        if (drWorkDay["ImageName"] != DBNull.Value)
                        {
                            model.ImageName = drWorkDay["ImageName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ImagePath"))
                    {
                        if (drWorkDay["ImagePath"] != DBNull.Value)
                        {
                            model.ImagePath = drWorkDay["ImagePath"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ProductionDate"))
                    {
                        if (drWorkDay["ProductionDate"] != DBNull.Value)
                        {
                            // ProductionDate is kept as the string form of the cell, not parsed
                            // into a date.
                            model.ProductionDate = drWorkDay["ProductionDate"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsPoint"))
                    {
                        if (drWorkDay["IsPoint"] != DBNull.Value)
                        {
                            model.IsPoint = drWorkDay["IsPoint"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("PointValue"))
                    {
                        if (drWorkDay["PointValue"] != DBNull.Value)
                        {
                            model.PointValue = DataParse.GetInt(drWorkDay["PointValue"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("IsDelete"))
                    {
                        if (drWorkDay["IsDelete"] != DBNull.Value)
                        {
                            model.IsDelete = DataParse.GetInt(drWorkDay["IsDelete"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("IsUpload"))
                    {
                        if (drWorkDay["IsUpload"] != DBNull.Value)
                        {
                            model.IsUpload = DataParse.GetInt(drWorkDay["IsUpload"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("CreatedTime"))
                    {
                        if (drWorkDay["CreatedTime"] != DBNull.Value)
                        {
                            // CreatedTime, LastUpdateTime and SysUpdateTime are kept as the string
                            // form of whatever the provider returned. Their format follows the
                            // stored value.
                            model.CreatedTime = drWorkDay["CreatedTime"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CreatedBy"))
                    {
                        if (drWorkDay["CreatedBy"] != DBNull.Value)
                        {
                            model.CreatedBy = drWorkDay["CreatedBy"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("LastUpdateTime"))
                    {
                        if (drWorkDay["LastUpdateTime"] != DBNull.Value)
                        {
                            model.LastUpdateTime = drWorkDay["LastUpdateTime"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("LastUpdateBy"))
                    {
                        if (drWorkDay["LastUpdateBy"] != DBNull.Value)
                        {
                            model.LastUpdateBy = drWorkDay["LastUpdateBy"].ToString();
                        }
                    }
         
                    if (dt.Columns.Contains("PYCode"))
                    {
                        if (drWorkDay["PYCode"] != DBNull.Value)
                        {
                            model.PYCode = drWorkDay["PYCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Specification"))
                    {
                        if (drWorkDay["Specification"] != DBNull.Value)
                        {
                            model.Specification = drWorkDay["Specification"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("UnitId"))
                    {
                        if (drWorkDay["UnitId"] != DBNull.Value)
                        {
                            model.UnitId = drWorkDay["UnitId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("UnitName"))
                    {
                        if (drWorkDay["UnitName"] != DBNull.Value)
                        {
                            model.UnitName = drWorkDay["UnitName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("PlaceOrigin"))
                    {
                        if (drWorkDay["PlaceOrigin"] != DBNull.Value)
                        {
                            model.PlaceOrigin = drWorkDay["PlaceOrigin"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Qty"))
                    {
                        if (drWorkDay["Qty"] != DBNull.Value)
                        {
                            // When the table comes from GetListByPageYun, Qty is the computed
                            // stock, already 0 where the item had no stock row for its store.
                            model.Qty = DataParse.GetDecimal(drWorkDay["Qty"].ToString(), 3);
                        }
                    }
                    // CateName, VendorId, VendorName, VendorCode, Pid, PItemId, ItemId, BrandName
                    // and DeductType have no DBNull check. DBNull.ToString() is the empty string,
                    // so a null cell gives "" here rather than the property default.
                    if (dt.Columns.Contains("CateName"))
                    {
                        model.CateName = drWorkDay["CateName"].ToString();
                    }
                    if (dt.Columns.Contains("VendorId"))
                    {
                        model.VendorId = drWorkDay["VendorId"].ToString();
                    }
                    if (dt.Columns.Contains("VendorName"))
                    {
                        model.VendorName = drWorkDay["VendorName"].ToString();
                    }
                    if (dt.Columns.Contains("VendorCode"))
                    {
                        model.VendorCode = drWorkDay["VendorCode"].ToString();
                    }
                    if (dt.Columns.Contains("MaxStock"))
                    {
                        if (drWorkDay["MaxStock"] != DBNull.Value)
                        {
                            model.MaxStock = DataParse.GetDecimal(drWorkDay["MaxStock"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("MinStock"))
                    {
                        if (drWorkDay["MinStock"] != DBNull.Value)
                        {
                            model.MinStock = DataParse.GetDecimal(drWorkDay["MinStock"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("IsMultiPackage"))
                    {
                        if (drWorkDay["IsMultiPackage"] != DBNull.Value)
                        {
                            model.IsMultiPackage = DataParse.GetInt(drWorkDay["IsMultiPackage"].ToString());
                        }
                    }
                    // DataColumnCollection falls back to a case-insensitive name match when there
                    // is no exact one, so a column named PId is also read here.
                    if (dt.Columns.Contains("Pid"))
                    {
                        model.Pid = drWorkDay["Pid"].ToString();
                    }
                    if (dt.Columns.Contains("PItemId"))
                    {
                        model.PItemId = drWorkDay["PItemId"].ToString();
                    }
                    if (dt.Columns.Contains("IsSys"))
                    {
                        // IsSys is set to 0 explicitly when the cell is null, so a table with this
                        // column always leaves either 0 or the parsed value.
                        if (drWorkDay["IsSys"] != DBNull.Value)
                        {
                            model.IsSys = DataParse.GetInt(drWorkDay["IsSys"].ToString());
                        }
                        else
                        {
                            model.IsSys = 0;
                        }
                    }
                    if (dt.Columns.Contains("ItemId"))
                    {
                        model.ItemId = drWorkDay["ItemId"].ToString();
                    }
                    if (dt.Columns.Contains("ItemImageValue"))
                    {
                        if (drWorkDay["ItemImageValue"] != DBNull.Value)
                        {
                            // The cast requires the cell to hold a byte array, as a SQLite blob
                            // does. A text or numeric value throws InvalidCastException, which
                            // ends the whole conversion with no list returned.
                            model.ItemImageValue = (byte[])drWorkDay["ItemImageValue"];
                        }
                    }
                    if (dt.Columns.Contains("WholePrice1"))
                    {
                        if (drWorkDay["WholePrice1"] != DBNull.Value)
                        {
                            // WholePrice1 passes the cell object itself to GetDecimal, while
                            // WholePrice2 to 5 pass its string form.
                            model.WholePrice1 = DataParse.GetDecimal(drWorkDay["WholePrice1"],4);
                        }
                    }
                    if (dt.Columns.Contains("ItemImageName"))
                    {
                        if (drWorkDay["ItemImageName"] != DBNull.Value)
                        {
                            model.ItemImageName = drWorkDay["ItemImageName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SortNo"))
                    {
                        if (drWorkDay["SortNo"] != DBNull.Value)
                        {
                            model.SortNo = DataParse.GetInt(drWorkDay["SortNo"].ToString());
                            // ItemLoc copies SortNo only when a value exists. On null, SortNo
                            // becomes 0 but ItemLoc keeps its default.
                            model.ItemLoc = model.SortNo;
                        }
                        else
                        {
                            model.SortNo = 0;
                        }
                    }
                    if (dt.Columns.Contains("UnPrice"))
                    {
                        if (drWorkDay["UnPrice"] != DBNull.Value)
                        {
                            model.UnPrice = drWorkDay["UnPrice"].ToString();
                        }
                        else
                        {
                            // UnPrice and UnQuantity are strings and fall back to "0" when the
                            // cell is null.
                            model.UnPrice = "0";
                        }
                    }
                    if (dt.Columns.Contains("UnQuantity"))
                    {
                        if (drWorkDay["UnQuantity"] != DBNull.Value)
                        {
                            model.UnQuantity = drWorkDay["UnQuantity"].ToString();
                        }
                        else
                        {
                            model.UnQuantity = "0";
                        }
                    }
                    if (dt.Columns.Contains("IsLabelPrint"))
                    {
                        if (drWorkDay["IsLabelPrint"] != DBNull.Value)
                        {
                            model.IsLabelPrint = drWorkDay["IsLabelPrint"].ToString();
                        }
                        else
                        {
                            // A null IsLabelPrint is written as "0".
                            model.IsLabelPrint = "0";
                        }
                    }
                    if (dt.Columns.Contains("IsEnjoyVIPPrice"))
                    {
                        if (drWorkDay["IsEnjoyVIPPrice"] != DBNull.Value)
                        {
                            model.IsEnjoyVIPPrice = drWorkDay["IsEnjoyVIPPrice"].ToString();
                        }
                        else
                        {
                            // A null IsEnjoyVIPPrice is written as "1", the opposite of the "0"
                            // fallbacks used for the other string columns here.
                            model.IsEnjoyVIPPrice = "1";
                        }

                    }
                    if (dt.Columns.Contains("Color"))
                    {
                        if (drWorkDay["Color"] != DBNull.Value)
                        {
                            model.Color = drWorkDay["Color"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Size"))
                    {
                        if (drWorkDay["Size"] != DBNull.Value)
                        {
                            model.Size = drWorkDay["Size"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ElecPLU"))
                    {
                        if (drWorkDay["ElecPLU"] != DBNull.Value)
                        {
                            // ElecPLU is copied as text; ElecPLUName is mapped separately further
                            // down.
                            model.ElecPLU = drWorkDay["ElecPLU"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("BrandName"))
                    {
                        model.BrandName = drWorkDay["BrandName"].ToString();
                    }
                    if (dt.Columns.Contains("DeductType"))
                    {
                        model.DeductType = drWorkDay["DeductType"].ToString();
                    }
                    if (dt.Columns.Contains("VendorName"))
                    {
                        model.VendorName = drWorkDay["VendorName"].ToString();
                    }
                    if (dt.Columns.Contains("SpuCode"))
                    {
                        if (drWorkDay["SpuCode"] != DBNull.Value)
                        {
                            model.SpuCode = drWorkDay["SpuCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("WholePrice2"))
                    {
                        if (drWorkDay["WholePrice2"] != DBNull.Value)
                        {
                            // WholePrice2 to WholePrice5 follow the same price pattern with 4 as
                            // the second argument.
                            model.WholePrice2 = DataParse.GetDecimal(drWorkDay["WholePrice2"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("WholePrice3"))
                    {
                        if (drWorkDay["WholePrice3"] != DBNull.Value)
                        {
                            model.WholePrice3 = DataParse.GetDecimal(drWorkDay["WholePrice3"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("WholePrice4"))
                    {
                        if (drWorkDay["WholePrice4"] != DBNull.Value)
                        {
                            model.WholePrice4 = DataParse.GetDecimal(drWorkDay["WholePrice4"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("WholePrice5"))
                    {
                        if (drWorkDay["WholePrice5"] != DBNull.Value)
                        {
                            model.WholePrice5 = DataParse.GetDecimal(drWorkDay["WholePrice5"].ToString(), 4);
                        }
                    }
                    if (dt.Columns.Contains("IsOnlineSale"))
                    {
                        if (drWorkDay["IsOnlineSale"] != DBNull.Value)
                        {
                            model.IsOnlineSale = drWorkDay["IsOnlineSale"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsFree"))
                    {
                        if (drWorkDay["IsFree"] != DBNull.Value)
                        {
                            model.IsFree = drWorkDay["IsFree"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Define4"))
                    {
                        if (drWorkDay["Define4"] != DBNull.Value)
                        {
                            // Define4 is read here, but Define5, which GetListByPageYun always
                            // returns as an empty string, is not mapped.
                            model.Define4 = drWorkDay["Define4"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("CateCode"))
                    {
                        if (drWorkDay["CateCode"] != DBNull.Value)
                        {
                            model.CateCode = drWorkDay["CateCode"].ToString();
                            // CatCode mirrors CateCode only when the cell is non-null.
                            model.CatCode = model.CateCode;
                        }
                    }
                    // With the unguarded read of the same cell above, a null CateName ends as the
                    // empty string. This block writes only non-null values.
                    if (dt.Columns.Contains("CateName"))
                    {
                        if (drWorkDay["CateName"] != DBNull.Value)
                        {
                            model.CateName = drWorkDay["CateName"].ToString();
                        }
                    }
                    // The same holds for BrandName: a null cell keeps the empty string set by the
                    // earlier read.
                    if (dt.Columns.Contains("BrandName"))
                    {
                        if (drWorkDay["BrandName"] != DBNull.Value)
                        {
                            model.BrandName = drWorkDay["BrandName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SelfNum"))
                    {
                        // SelfNum is mapped with a conditional expression that yields the empty
                        // string for a null cell.
                        model.SelfNum = drWorkDay["SelfNum"] != DBNull.Value ? drWorkDay["SelfNum"].ToString() : "";
                    }
                    if (dt.Columns.Contains("SumSalesQty"))
                    {
                        if (drWorkDay["SumSalesQty"] != DBNull.Value)
                        {
                            // SumSalesQty passes the cell object to the single-argument GetDecimal
                            // overload.
                            model.SumSalesQty = DataParse.GetDecimal(drWorkDay["SumSalesQty"]);
                        }
                    }
                    // component, grade and plusMaterial are first read without a DBNull check,
                    // giving "" for null. The guarded reads that follow write only non-null
                    // values, so each ends as the cell text or "".
                    if (dt.Columns.Contains("component"))
                    {
                        model.component = drWorkDay["component"].ToString();
                    }
                    if (dt.Columns.Contains("grade"))
                    {
                        model.grade = drWorkDay["grade"].ToString();
                    }
                    if (dt.Columns.Contains("plusMaterial"))
                    {
                        model.plusMaterial = drWorkDay["plusMaterial"].ToString();
                    }
                    if (dt.Columns.Contains("component"))
                    {
                        if (drWorkDay["component"] != DBNull.Value)
                        {
                            model.component = drWorkDay["component"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("grade"))
                    {
                        if (drWorkDay["grade"] != DBNull.Value)
                        {
                            model.grade = drWorkDay["grade"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("plusMaterial"))
                    {
                        if (drWorkDay["plusMaterial"] != DBNull.Value)
                        {
                            model.plusMaterial = drWorkDay["plusMaterial"].ToString();
                        }
                    }
                    // userDefined1 to userDefined5 come from the extension table in
                    // GetListByPageYun and stay at their defaults when the item has no extension
                    // row.
                    if (dt.Columns.Contains("userDefined1"))
                    {
                        if (drWorkDay["userDefined1"] != DBNull.Value)
                        {
                            model.userDefined1 = drWorkDay["userDefined1"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("userDefined2"))
                    {
                        if (drWorkDay["userDefined2"] != DBNull.Value)
                        {
                            model.userDefined2 = drWorkDay["userDefined2"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("userDefined3"))
                    {
                        if (drWorkDay["userDefined3"] != DBNull.Value)
                        {
                            model.userDefined3 = drWorkDay["userDefined3"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("userDefined4"))
                    {
                        if (drWorkDay["userDefined4"] != DBNull.Value)
                        {
                            model.userDefined4 = drWorkDay["userDefined4"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("userDefined5"))
                    {
                        if (drWorkDay["userDefined5"] != DBNull.Value)
                        {
                            model.userDefined5 = drWorkDay["userDefined5"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("grossWeight"))
                    {
                        if (drWorkDay["grossWeight"] != DBNull.Value)
                        {
                            model.grossWeight = DataParse.GetDecimal(drWorkDay["grossWeight"].ToString(),3);
                        }
                    }
                    if (dt.Columns.Contains("lyRate"))
                    {
                        if (drWorkDay["lyRate"] != DBNull.Value)
                        {
                            // From GetListByPageYun, lyRate is never null, because its CASE falls
                            // back to 0.
                            model.lyRate = DataParse.GetDecimal(drWorkDay["lyRate"].ToString(), 2);
                        }
                    }
                    if (dt.Columns.Contains("shoppeId"))
                    {
                        if (drWorkDay["shoppeId"] != DBNull.Value)
                        {
                            model.shoppeId = drWorkDay["shoppeId"].ToString();
                            // ShoppeIds is seeded from shoppeId. From GetListByPageYun both are
                            // always set, since the CASE gives '' rather than null.
                            model.ShoppeIds = model.shoppeId;
                        }
                    }
                    if (dt.Columns.Contains("shoppeNo"))
                    {
                        if (drWorkDay["shoppeNo"] != DBNull.Value)
                        {
                            model.shoppeNo = drWorkDay["shoppeNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("shoppeName"))
                    {
                        if (drWorkDay["shoppeName"] != DBNull.Value)
                        {
                            model.shoppeName = drWorkDay["shoppeName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CustProductionDate"))
                    {
                        if (drWorkDay["CustProductionDate"] != DBNull.Value)
                        {
                            // CustProductionDate is selected explicitly in GetListByPageYun and
                            // kept here as text.
                            model.CustProductionDate = drWorkDay["CustProductionDate"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("InternalCode"))
                    {
                        if (drWorkDay["InternalCode"] != DBNull.Value)
                        {
                            model.InternalCode = drWorkDay["InternalCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("dynamicAttr"))
                    {
                        if (drWorkDay["dynamicAttr"] != DBNull.Value)
                        {
                            model.dynamicAttr = drWorkDay["dynamicAttr"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("StyleId"))
                    {
                        if (drWorkDay["StyleId"] != DBNull.Value)
                        {
                            // StyleId is read a second time with the same guard, so a non-null
                            // value is written again unchanged.
                            model.StyleId = drWorkDay["StyleId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SpuId"))
                    {
                        if (drWorkDay["SpuId"] != DBNull.Value)
                        {
                            model.SpuId = drWorkDay["SpuId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SourceGoodsId"))
                    {
                        if (drWorkDay["SourceGoodsId"] != DBNull.Value)
                        {
                            model.SourceGoodsId = drWorkDay["SourceGoodsId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsInventory"))
                    {
                        if (drWorkDay["IsInventory"] != DBNull.Value)
                        {
                            model.IsInventory = drWorkDay["IsInventory"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("printKitSeting"))
                    {
                        if (drWorkDay["printKitSeting"] != DBNull.Value)
                        {
                            model.printKitSeting = drWorkDay["printKitSeting"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("printLabSeting"))
                    {
                        if (drWorkDay["printLabSeting"] != DBNull.Value)
                        {
                            model.printLabSeting = drWorkDay["printLabSeting"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("aiStatus"))
                    {
                        if (drWorkDay["aiStatus"] != DBNull.Value)
                        {
                            model.aiStatus = drWorkDay["aiStatus"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("isBatchCtl"))
                    {
                        if (drWorkDay["isBatchCtl"] != DBNull.Value)
                        {
                            model.isBatchCtl = DataParse.GetInt(drWorkDay["isBatchCtl"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("StkQtys"))
                    {
                        if (drWorkDay["StkQtys"] != DBNull.Value)
                        {
                            // StkQtys goes through GetInt, unlike Qty, which goes through
                            // GetDecimal.
                            model.StkQtys = DataParse.GetInt(drWorkDay["StkQtys"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("ElecPLUName"))
                    {
                        if (drWorkDay["ElecPLUName"] != DBNull.Value)
                        {
                            model.ElecPLUName = drWorkDay["ElecPLUName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("itemSource"))
                    {
                        if (drWorkDay["itemSource"] != DBNull.Value)
                        {
                            model.itemSource = drWorkDay["itemSource"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SoldoutNum"))
                    {
                        if (drWorkDay["SoldoutNum"] != DBNull.Value)
                        {
                            model.SoldoutNum = DataParse.GetDecimal(drWorkDay["SoldoutNum"].ToString(), 3);
                        }
                    }
                    if (dt.Columns.Contains("businessCode"))
                    {
                        if (drWorkDay["businessCode"] != DBNull.Value)
                        {
                            // In GetListByPageYun, businessCode comes from the joined category, so
                            // an item without a category has none.
                            model.businessCode = drWorkDay["businessCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SysUpdateTime"))
                    {
                        if (drWorkDay["SysUpdateTime"] != DBNull.Value)
                        {
                            model.SysUpdateTime = drWorkDay["SysUpdateTime"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("favoriteId"))
                    {
                        if (drWorkDay["favoriteId"] != DBNull.Value)
                        {
                            model.favoriteId = drWorkDay["favoriteId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("favoriteSeqNo"))
                    {
                        if (drWorkDay["favoriteSeqNo"] != DBNull.Value)
                        {
                            model.favoriteSeqNo = drWorkDay["favoriteSeqNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("purStsUnitName"))
                    {
                        if (drWorkDay["purStsUnitName"] != DBNull.Value)
                        {
                            model.purStsUnitName = drWorkDay["purStsUnitName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("externCode"))
                    {
                        if (drWorkDay["externCode"] != DBNull.Value)
                        {
                            model.externCode = drWorkDay["externCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("mapCode"))
                    {
                        if (drWorkDay["mapCode"] != DBNull.Value)
                        {
                            // mapCode, stkmapCode and mapCodeQty come from the extension row in
                            // GetListByPageYun.
                            model.mapCode = drWorkDay["mapCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("stkmapCode"))
                    {
                        if (drWorkDay["stkmapCode"] != DBNull.Value)
                        {
                            model.stkmapCode = drWorkDay["stkmapCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("mapCodeQty"))
                    {
                        if (drWorkDay["mapCodeQty"] != DBNull.Value)
                        {
                            // mapCodeQty and lowestPrice use the single-argument GetDecimal,
                            // unlike the price columns that pass 4.
                            model.mapCodeQty = DataParse.GetDecimal(drWorkDay["mapCodeQty"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("lowestPrice"))
                    {
                        if (drWorkDay["lowestPrice"] != DBNull.Value)
                        {
                            model.lowestPrice = DataParse.GetDecimal(drWorkDay["lowestPrice"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("isAppoint"))
                    {
                        if (drWorkDay["isAppoint"] != DBNull.Value)
                        {
                            model.isAppoint = DataParse.GetInt(drWorkDay["isAppoint"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("dftPosId"))
                    {
                        if (drWorkDay["dftPosId"] != DBNull.Value)
                        {
                            model.dftPosId = drWorkDay["dftPosId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("presentItemJson"))
                    {
                        if (drWorkDay["presentItemJson"] != DBNull.Value)
                        {
                            model.presentItemJson = drWorkDay["presentItemJson"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("packingFree"))
                    {
                        if (drWorkDay["packingFree"] != DBNull.Value)
                        {
                            model.packingFree = drWorkDay["packingFree"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("inputTaxPercent"))
                    {
                        if (drWorkDay["inputTaxPercent"] != DBNull.Value)
                        {
                            // inputTaxPercent, untaxPurchasePrice and salesTaxPercent pass 5, one
                            // more than the price columns.
                            model.inputTaxPercent = DataParse.GetDecimal(drWorkDay["inputTaxPercent"].ToString(), 5);
                        }
                    }
                    if (dt.Columns.Contains("untaxPurchasePrice"))
                    {
                        if (drWorkDay["untaxPurchasePrice"] != DBNull.Value)
                        {
                            model.untaxPurchasePrice = DataParse.GetDecimal(drWorkDay["untaxPurchasePrice"].ToString(), 5);
                        }
                    }
                    if (dt.Columns.Contains("salesTaxPercent"))
                    {
                        if (drWorkDay["salesTaxPercent"] != DBNull.Value)
                        {
                            model.salesTaxPercent = DataParse.GetDecimal(drWorkDay["salesTaxPercent"].ToString(), 5);
                        }
                    }
                    //关联商品信息取值
                    if (DrasaRia.Common.CommonParam.GetInstance().LstCommeal != null
                        && DrasaRia.Common.CommonParam.GetInstance().LstCommeal.Count > 0)
                    {
                        // FindAll scans the whole shared list once per row, so conversion cost
                        // grows with the row count times the list size. It returns a new list
                        // containing the entries whose PItemId equals this item's Id, empty when
                        // none match. This step has to come after Id is read.
                        model.lstCommeal = DrasaRia.Common.CommonParam.GetInstance().LstCommeal.FindAll(
                                p => p.PItemId == model.Id
                                );//关联商品信息_明细
                    }
                    // The model is added only after every column and its related entries are in
                    // place.
                    lstValue.Add(model);
                }
            }
            return lstValue;
        }
        #endregion
    }
}
