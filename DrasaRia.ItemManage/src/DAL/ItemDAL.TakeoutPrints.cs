/*
 * Runs SQLite queries over item, category, combo, addition and takeout print-log tables, returning
 * DataSets, counts or ready-to-run commands. Most readers start from a fixed base query that
 * already ends in a WHERE clause and append the caller's strWhere unchanged, so callers pass a
 * fragment such as " AND ItemCode=@code" whose @-names match the SQLiteParameter array they also
 * pass. Item queries run through SQLHelper, while the print-log methods use LogHelper instead. The
 * Update methods execute nothing: they return a DBSQLCommand holding SQL and parameters for the
 * caller to run. DataTableToWMPrintList maps the rows that GetWMPrintList returns into
 * WaimaiPrintMaster objects.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Newtonsoft.Json;
using DrasaRia.ResultModel;
namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 商品信息数据处理
    /// </summary>
    public partial class ItemDAL
    {
        /// <summary>
        /// 根据查询条件获取记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCountExtend(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner query unions two item sets, both limited to Status '0' or '3': type 'N'
            // items that are not system items and have IsStock=1, and type 'G' items with
            // IsMultiPackage not 0. Filters added through strWhere can use only the columns
            // projected into alias K.
            strSql.Append("SELECT count(*)FROM(SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum,ca.catecode FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id  LEFT JOIN POS_Category ca ON I.CategoryId=ca.Id WHERE I.ItemType = 'N' AND I.IsSys != 1 AND I.IsStock=1 AND I.Status in('0','3') ");
            // UNION ALL keeps duplicate rows, but the two branches require different ItemType
            // values, so no item is counted twice.
            strSql.Append(" UNION ALL SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum,ca.catecode FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id LEFT JOIN POS_Category ca ON I.CategoryId=ca.Id WHERE I.ItemType = 'G'AND I.IsMultiPackage != 0 AND I.Status in('0','3')) AS K WHERE IsDelete = 0");

            // strWhere is appended directly after "IsDelete = 0", so it must begin with a space
            // and a connector, for example " AND catecode LIKE @cate".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // count(*) always yields one row; a null scalar still maps to 0, and any other value
            // goes through Convert.ToInt32.
            object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (result == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(result);
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetItemList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // lyRate and shoppeId come from the extension row when its shoppeId is non-empty.
            // Otherwise they come from the vendor when its contractType is LY or ZL, and default
            // to 0 and '' in every other case. Example: b.shoppeId null, vv.contractType 'ZL',
            // vv.deRate 0.15 gives lyRate 0.15 and shoppeId 'ZL'. The sh join uses b.shoppeId, not
            // the computed alias, so shoppeNo and shoppeName are filled only from the extension
            // row.
            strSql.Append(@" SELECT a.*,c.CateName,c.CateCode,c.businessCode,d.BrandName,s.dynamicAttr,e.UnitName,b.component,b.grossWeight,b.grade,b.plusMaterial,b.userDefined1,b.userDefined2,b.userDefined3,b.userDefined4,b.userDefined5,
                                          CASE WHEN IFNULL(b.shoppeId, '') <> '' THEN b.lyRate  WHEN(vv.contractType = 'LY' OR vv.contractType = 'ZL') THEN  vv.deRate ELSE 0   END AS lyRate, 
                                          CASE WHEN IFNULL(b.shoppeId, '') <> '' THEN b.shoppeId  WHEN(vv.contractType = 'LY' OR vv.contractType = 'ZL') THEN  vv.contractType ELSE '' END AS shoppeId, 
                                          b.printKitSeting, b.printLabSeting, sh.shoppeNo, sh.shoppeName,b.mapCode,b.stkmapCode,b.mapCodeQty,b.isAppoint,b.dftPosId,b.presentItemJson,b.packingFree ,vv.VendorName,
                                          b.inputTaxPercent, b.untaxPurchasePrice, b.salesTaxPercent 
                                        FROM POS_ItemSpu s 
                                             LEFT JOIN POS_Item a on s.id=a.SpuId
                                             LEFT JOIN POS_Itemext b on a.id=b.Id 
                                             LEFT JOIN POS_Category c   on a.CategoryId= c.Id 
                                             LEFT JOIN POS_Brand d on a.BrandId = d.Id 
                                             LEFT JOIN POS_Unit e on a.UnitId = e.Id 
                                             LEFT JOIN POS_Vendor vv on a.VendorId = vv.Id 
                                             LEFT JOIN POS_ItemShoppe sh  ON b.shoppeId=sh.Id ");
            // The conditions on a.IsDelete and a.Status drop SPU rows that have no matching item,
            // even though the join is LEFT. strWhere may use the aliases s, a, b, c, d, e, vv and
            // sh.
            strSql.Append(" WHERE 1=1 and a.IsDelete=0  AND s.Status='0' AND a.Status='0'");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得商品组数据列表
        /// </summary>
        public DataSet GetItemComboGroupList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns combo groups whose isDelete is 0; strWhere is appended with its own " AND".
            strSql.Append(" SELECT * FROM pos_item_combo_group  ");
            strSql.Append(" WHERE 1=1 AND isDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得商品组合信息数据列表
        /// </summary>
        public DataSet GetItemComboList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // g.mustNum is exposed as gMustNum so it can be read under a distinct name beside the
            // columns that * expands from c, i and g.
            strSql.Append(" SELECT i.ItemName,i.RetailPrice,g.isFixedNum,g.canDuplicate,g.mustNum gMustNum,* FROM pos_item_combo c left join POS_Item i on c.itemId=i.Id left join pos_item_combo_group g on c.groupId=g.id  ");
            // Only the combo row's own isDelete flag is tested here; conditions on i or g must
            // come through strWhere.
            strSql.Append(" WHERE 1=1 AND c.isDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得加料分组数据列表
        /// </summary>
        public DataSet GetLstAdditionGroup(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM POS_Item_Addition_Group  ");
            strSql.Append(" WHERE 1=1 AND isDelete=0 ");
            // With no condition, the parameter array is replaced by null, so nothing is bound to a
            // statement that has no placeholders.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            else
            {
                parameter = null;
            }
            // ORDER BY is appended after strWhere, so strWhere must not carry its own ordering;
            // groups return in ascending lineNo.
            strSql.Append(" ORDER BY lineNo ASC ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得加料信息数据列表
        /// </summary>
        public DataSet GetLstAddition(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join keeps only additions that have a group row. The subquery projects
            // only a.*, so the outer isDelete and any strWhere columns refer to the addition's own
            // columns.
            strSql.Append(" select * from (SELECT a.* FROM POS_Item_Addition a inner join POS_Item_Addition_Group g on a.groupId=g.id)  ");
            strSql.Append(" WHERE 1=1 AND isDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得商品规格数据列表
        /// </summary>
        public DataSet GetSpecificationItem(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns raw POS_Item rows that are not deleted; strWhere narrows them with " AND
            // ...".
            strSql.Append(" SELECT *FROM  POS_Item ");
            strSql.Append(" WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 根据条件获取商品信息（含单位名称）
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetItemInfoById(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Adds the unit name to every item column. The row to fetch is chosen entirely by
            // strWhere, for example " AND I.Id=@Id".
            strSql.Append(" SELECT I.*,u.UnitName FROM  POS_Item I LEFT JOIN POS_Unit u ON I.UnitId=u.Id ");
            strSql.Append(" WHERE I.IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 取商品的最大代码值
        /// </summary>
        public int GetSpecificationItemCode()
        {
            // round() turns SpuCode text into a number, so max compares values and not strings:
            // six-character codes '000123' and '004500' give 4500. Codes of any other length are
            // ignored.
            string strSql = "SELECT max(round(SpuCode)) FROM POS_ItemSpu WHERE length(SpuCode)=6 and IsDelete=0;";
            object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
            // An empty table makes max() return NULL, which reaches here as DBNull rather than
            // null. DBNull fails the IsNullOrEmpty checks below and ends at the final return 0.
            if (result == null)
            {
                return 0;
            }
            //当编码达到999999时，取所有编码中的最大值
            if (result != null && !string.IsNullOrEmpty(result.ToString()) && Convert.ToInt32(result) >= 999999)
            {
                string allCodesSql = "SELECT max(round(SpuCode)) FROM POS_ItemSpu WHERE  IsDelete=0;";
                object allCodesMax = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(allCodesSql.ToString(), null);
                if (allCodesMax != null && !string.IsNullOrEmpty(allCodesMax.ToString()))
                {
                    return Convert.ToInt32(allCodesMax);
                }
                else
                {
                    return 0;
                }
            }
            else if (result != null && !string.IsNullOrEmpty(result.ToString()) && Convert.ToInt32(result) <= 999999)
            {//判断返回的数值范围可用，可用--返回
                return Convert.ToInt32(result);
            }
            // Reached when the query returns DBNull, for example when no six-character code
            // exists.
            return 0;
        }

        /// <summary>
        /// 获取管理库存的商品数据
        /// </summary>
        public DataSet GetStockItem(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // This is the same two-branch union as GetRecordCountExtend, but without the IsStock
            // and Status filters. It projects IsStock instead of catecode, so callers can filter
            // on stock management themselves.
            strSql.Append("SELECT * FROM (SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum,I.IsStock FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id WHERE I.ItemType = 'N' AND I.IsSys != 1");
            strSql.Append(" UNION ALL SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum,I.IsStock  FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id WHERE I.ItemType = 'G' AND I.IsMultiPackage != 0 ) AS K WHERE IsDelete = 0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 修改POS_Item
        /// </summary>
        public DBSQLCommand UpdateItems(Entity.ItemMaster model)
        {
            // Builds the statement without running it; the caller executes the returned
            // DBSQLCommand.
            DBSQLCommand dbSQLCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Item set ");
            strSql.Append(" CategoryId = @CategoryId , ");
            strSql.Append(" BrandId = @BrandId , ");
            strSql.Append(" PurchasePrice = @PurchasePrice , ");
            strSql.Append(" RetailPrice = @RetailPrice , ");
            strSql.Append(" VipPrice1 = @VipPrice1 , ");
            strSql.Append(" ItemName = @ItemName,");
            strSql.Append(" IsPoint = @IsPoint , ");
            strSql.Append(" PointValue = @PointValue , ");
            strSql.Append(" PYCode = @PYCode , ");
            strSql.Append(" Specification = @Specification , ");
            strSql.Append(" UnitId = @UnitId , ");
            strSql.Append(" PlaceOrigin = @PlaceOrigin,");
            strSql.Append(" VendorId=@VendorId,");
            strSql.Append(" SortNo=@SortNo,");
            strSql.Append(" IsLabelPrint=@IsLabelPrint, ");
            strSql.Append(" WholePrice1 = @WholePrice1, ");
            strSql.Append(" IsUpload = @IsUpload,");
            strSql.Append(" FirstWord = @FirstWord,");
            strSql.Append("LastUpdateBy=@LastUpdateBy,");
            strSql.Append("MeasureFlag =@MeasureFlag,");
            strSql.Append("ValidityDays =@ValidityDays");
            strSql.Append(" where Id=@Id  ");
            // Each array index matches an assignment below by position (0 = CategoryId … 21 = Id).
            // Adding a column means adding a SET clause, a parameter and a matching Value line.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CategoryId", DbType.String,50),
                    new SQLiteParameter("@BrandId", DbType.String,50),
                    new SQLiteParameter("@PurchasePrice", DbType.Decimal,8),
                    new SQLiteParameter("@RetailPrice", DbType.Decimal,8),
                    new SQLiteParameter("@VipPrice1", DbType.Decimal,8),
                    new SQLiteParameter("@ItemName", DbType.String,50),
                    new SQLiteParameter("@IsPoint", DbType.String,1),
                    new SQLiteParameter("@PointValue", DbType.Int32,8),
                    new SQLiteParameter("@PYCode", DbType.String,50),
                    new SQLiteParameter("@Specification", DbType.String,30),
                    new SQLiteParameter("@UnitId", DbType.String,50),
                    new SQLiteParameter("@PlaceOrigin", DbType.String,50),
                    new SQLiteParameter("@VendorId", DbType.String,50),
                    new SQLiteParameter("@SortNo", DbType.Int32,10),
                    new SQLiteParameter("@IsLabelPrint", DbType.String,1),
                    new SQLiteParameter("@WholePrice1", DbType.Decimal,8),
                    new SQLiteParameter("@IsUpload", DbType.Decimal,2),
                    new SQLiteParameter("@FirstWord", DbType.String,1),
                    new SQLiteParameter("@LastUpdateBy", DbType.String,20),
                    new SQLiteParameter("@MeasureFlag", DbType.String,20),
                    new SQLiteParameter("@ValidityDays", DbType.String,20),
                    new SQLiteParameter("@Id", DbType.String,50)};

            // FirstWord is the upper-cased first character of PYCode, so "xhs" gives "X". When
            // PYCode is empty, the model's existing FirstWord is written unchanged.
            if (!string.IsNullOrEmpty(model.PYCode))
            {
                model.FirstWord = model.PYCode.Substring(0, 1).ToUpper();
            }

            parameters[0].Value = model.CategoryId;
            parameters[1].Value = model.BrandId;
            parameters[2].Value = model.PurchasePrice;
            parameters[3].Value = model.RetailPrice;
            parameters[4].Value = model.VipPrice1;
            // Double quotes are stripped from ItemName and PYCode. A null ItemName or PYCode
            // throws NullReferenceException here.
            parameters[5].Value = model.ItemName.Replace("\"", string.Empty);
            parameters[6].Value = model.IsPoint;
            parameters[7].Value = model.PointValue;
            parameters[8].Value = model.PYCode.Replace("\"", string.Empty);
            parameters[9].Value = model.Specification;
            parameters[10].Value = model.UnitId;
            parameters[11].Value = model.PlaceOrigin;
            parameters[12].Value = model.VendorId;
            parameters[13].Value = model.SortNo;
            parameters[14].Value = model.IsLabelPrint;
            parameters[15].Value = model.WholePrice1;
            // IsUpload is always written as 0, whatever the model holds; UpdateBatchItemExtend and
            // UpdateItem reset the same flag.
            parameters[16].Value = 0;
            parameters[17].Value = model.FirstWord;
            parameters[18].Value = model.LastUpdateBy;
            parameters[19].Value = model.MeasureFlag;
            parameters[20].Value = model.ValidityDays;
            parameters[21].Value = model.Id;

            dbSQLCommand.Sql = strSql.ToString();
            dbSQLCommand.Parameters = parameters;
            return dbSQLCommand;
        }


        #region 作为商品辅料的商品信息
        /// <summary>
        /// 搜索辅料的数据信息=》商品
        /// 条件
        /// 需求描述，然后跟编码，辅料码，辅料名称匹配显示数据
        /// </summary>
        public DataSet GetGoodItemList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere can filter only on the subquery's columns: Id, ItemCode, ItemName, SelfNum,
            // UnitName, RetailPrice, PurchasePrice and MeasureFlag.
            strSql.Append("Select * from (SELECT It.Id,It.ItemCode,It.ItemName,It.SelfNum,u.UnitName,It.RetailPrice,It.PurchasePrice,It.MeasureFlag FROM POS_Item It LEFT JOIN POS_Unit u ON It.UnitId=u.id WHERE It.IsDelete=0) Where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取商品分类表格数据
        /// </summary>
        public DataSet GetAllCategory()
        {
            // Returns every category row with no delete or status filter.
            string strSql = "select * from POS_Category";
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, null);
        }

        /// <summary>
        /// 获取商品类别的AI状态
        /// </summary>
        public DataSet GetAiStatusCategory()
        {
            // Projects only id and aiStatus, for every category row.
            string strSql = "select id,aiStatus from POS_Category";
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, null); ;
        }
        /// <summary>
        /// 获取商品扩展信息的记录总数
        /// </summary>
        public int GetItemextCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts extension rows whose IsDelete is 0; strWhere adds " AND" conditions.
            strSql.Append("SELECT count(*) FROM POS_Itemext WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (result == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(result);
            }
        }
        /// <summary>
        /// 修改商品的指定字段
        /// </summary>
        public DBSQLCommand UpdateBatchItemExtend(string ItemID, string field, string fieldvalue)
        {
            DBSQLCommand dbSQLCommand = new DBSQLCommand();

            #region 修改数据
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();

            strSql.Append("update POS_Item set ");
            // The column name comes from field, wrapped in double quotes with any embedded quote
            // doubled, as SQLite identifier quoting requires. For example, RetailPrice becomes
            // "RetailPrice", and a null field becomes "". The value itself is bound as
            // @fieldvalue.
            strSql.AppendFormat("\"{0}\" = ", (field ?? string.Empty).Replace("\"", "\"\""));
            strSql.Append("@fieldvalue");
            parameters.Add(new SQLiteParameter("@fieldvalue", fieldvalue));
            // Every batch update also sets IsUpload to 0 on the same row.
            strSql.Append(",IsUpload=0");
            strSql.Append(" where ID=@ItemID  ");
            parameters.Add(new SQLiteParameter("@ItemID", ItemID));
            #endregion
            dbSQLCommand.Sql = strSql.ToString();
            dbSQLCommand.Parameters = parameters.ToArray();
            return dbSQLCommand;
        }

        /// <summary>
        /// 按给定的赋值语句修改商品信息
        /// </summary>
        public DBSQLCommand UpdateItem(string ItemID, string fieldvalue)
        {
            DBSQLCommand dbSQLCommand = new DBSQLCommand();

            #region 修改数据
            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();

            strSql.Append("update POS_Item set ");
            // fieldvalue is inserted as a complete assignment list, such as
            // "RetailPrice=12,SortNo=3", so its values are part of the SQL text rather than
            // parameters.
            if (!string.IsNullOrEmpty(fieldvalue))
            {
                strSql.AppendFormat("{0}", fieldvalue);
            }
            strSql.Append(",IsUpload=0");
            // When ItemID is null or empty, no WHERE clause is added, and the statement applies to
            // every row of POS_Item.
            if (ItemID != null && !string.IsNullOrEmpty(ItemID))
            {
                strSql.Append(" where ID=@ItemID  ");
                parameters.Add(new SQLiteParameter("@ItemID", ItemID));
            }
            #endregion
            dbSQLCommand.Sql = strSql.ToString();
            dbSQLCommand.Parameters = parameters.ToArray();
            return dbSQLCommand;
        }
        #endregion

        #region 商品关联数据信息
        /// <summary>
        /// 获取商品列表（含单位、分类信息）
        /// </summary>
        public DataSet GetListClear(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner query already drops deleted items; the outer IsDelete test gives strWhere
            // a clause to extend with " AND". The category Id is exposed as CateId.
            strSql.Append(" SELECT * FROM(SELECT A.*,B.UnitName,pc.CateName,pc.CateCode,pc.Id CateId,pc.businessCode FROM POS_Item A LEFT JOIN POS_Unit B ON A.UnitId = B.Id LEFT JOIN POS_Category pc ON A.CategoryId = pc.Id WHERE A.IsDelete = 0) K ");
            strSql.Append(" WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 根据关联组件的商品信息列表
        /// </summary>
        public DataSet GetListItemExend(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The first branch returns items whose Id appears as PItemId in non-deleted
            // POS_ItemCommeal rows with ItemCode @Id, and carries ItemQty as Qty. The caller's
            // parameter array must therefore contain @Id.
            strSql.Append("SELECT * FROM(SELECT It.*,A.ItemQty As Qty,u.UnitName,v.VendorName,v.VendorCode,b.BrandCode,b.BrandName,c.CateCode,c.CateName FROM ");
            strSql.Append(" POS_Item It INNER JOIN (SELECT ItemId,ItemQty,PItemId FROM POS_ItemCommeal WHERE IsDelete = 0 AND ItemCode=@Id) A ON It.Id = A.PItemId ");
            strSql.Append(" LEFT JOIN POS_Unit u ON It.UnitId=u.Id LEFT JOIN POS_Vendor v ON It.VendorId=v.Id LEFT JOIN POS_Brand b ON It.BrandId=b.Id");
            strSql.Append(" LEFT JOIN POS_Category c ON It.CategoryId=c.Id WHERE It.IsDelete = 0");
            // The second branch adds the item whose own ItemCode is @Id, with the literal '1' in
            // the Qty position. Column names come from the first branch, and UNION removes rows
            // identical across both branches.
            strSql.Append(" UNION SELECT * FROM(SELECT It.*,'1',u.UnitName,v.VendorName,v.VendorCode,b.BrandCode,b.BrandName,c.CateCode,c.CateName FROM");
            strSql.Append(" POS_Item It LEFT JOIN POS_Unit u ON It.UnitId=u.Id LEFT JOIN POS_Vendor v ON It.VendorId=v.Id LEFT JOIN POS_Brand b ON It.BrandId=b.Id");
            strSql.Append(" LEFT JOIN POS_Category c ON It.CategoryId=c.Id WHERE  It.ItemCode=@Id AND It.IsDelete = 0))WHERE 1 = 1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 获取商品同款数据
        /// </summary>
        public DataSet GetCloubItemExend(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Same item split as GetRecordCountExtend, but it requires Status 0 and also projects
            // businessCode, MeasureFlag and Qty from POS_Stock. The LEFT JOIN gives a null Qty for
            // an item with no stock row, and one row per stock row when an item has several.
            strSql.Append("SELECT * FROM (SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum ,ca.catecode,ca.businessCode,s.Qty,I.MeasureFlag FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id LEFT JOIN POS_Category ca ON I.CategoryId=ca.Id left JOIN POS_Stock s on I.id=s.ItemId WHERE I.ItemType = 'N' AND I.IsSys != 1 AND I.IsStock=1 AND I.Status=0 ");
            strSql.Append(" UNION ALL SELECT I.Id,I.ItemCode,I.ItemName,I.UnitId,I.CategoryId,I.BrandId,I.VendorId,I.ItemType,I.IsDelete,I.PYCode,U.unitName,I.RetailPrice,I.PurchasePrice,I.Color,I.Size,I.SelfNum ,ca.catecode,ca.businessCode,s.Qty,I.MeasureFlag FROM POS_Item I LEFT JOIN POS_Unit U ON I.UnitId = U.id LEFT JOIN POS_Category ca ON I.CategoryId=ca.Id left JOIN POS_Stock s on I.id=s.ItemId WHERE I.ItemType = 'G' AND I.IsMultiPackage != 0 AND I.Status=0) AS K WHERE IsDelete = 0");

            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 查询关联的辅料码
        /// </summary>
        public DataSet GetGoodsItemOtherCode(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Filtering on It.IsDelete after the LEFT JOIN also drops codes whose item row is
            // missing.
            strSql.Append("SELECT * FROM (SELECT em.OtherCode,It.ItemCode FROM  POS_ItemMultiCode em LEFT JOIN POS_Item It ON It.Id=em.ItemId WHERE em.IsDelete = 0 AND It.IsDelete = 0) WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
        #region 外卖打印记录

        /// <summary>
        /// 添加外卖打印记录
        /// </summary>
        public bool WMPrintAdd(WaimaiPrintMaster model)
        {
            // Inserts through LogHelper rather than SQLHelper; returns true when at least one row
            // was written.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_WMPrint_Log(");
            strSql.Append("id,orderId,orderNo,printType,printNum,amt,remark,createdTime,CreatedBy)");
            strSql.Append(" values (");
            strSql.Append("@id,@orderId,@orderNo,@printType,@printNum,@amt,@remark,@createdTime,@CreatedBy)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
                    new SQLiteParameter("@orderId", DbType.String,50), 
                    new SQLiteParameter("@orderNo", DbType.String,30),
                    new SQLiteParameter("@printType", DbType.Int32),
                    new SQLiteParameter("@printNum", DbType.Int32,8), 
                    new SQLiteParameter("@amt", DbType.Decimal,8),
                    new SQLiteParameter("@remark", DbType.String,500), 
                    new SQLiteParameter("@createdTime", DbType.String,19),
                    new SQLiteParameter("@CreatedBy", DbType.String,50)};

            parameters[0].Value = model.Id;
            parameters[1].Value = model.orderId;
            parameters[2].Value = model.orderNo;
            parameters[3].Value = model.printType;
            parameters[4].Value = model.printNum;
            parameters[5].Value = model.amt;
            parameters[6].Value = model.remark;
            parameters[7].Value = model.createdTime;
            parameters[8].Value = model.CreatedBy;

            // rows is the affected-row count; zero makes the method return false.
            var rows = LogHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (1 <= rows)
            {

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查询外卖打印记录
        /// </summary>
        public DataSet GetWMPrintList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();

            // Unlike the item queries, this base has no WHERE clause, so strWhere must supply its
            // own " WHERE ...".
            strSql.Append(" SELECT * FROM POS_WMPrint_Log ");

            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // GROUP BY orderNo follows strWhere and yields one row per order number. SQLite fills
            // the other columns from one row of each group, so which print's printNum or remark
            // appears is not chosen by this query.
            strSql.Append(" GROUP BY orderNo");
            return LogHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 把DataTabled转换成List
        /// </summary>
        public List<WaimaiPrintMaster> DataTableToWMPrintList(DataTable dt)
        {
            var modelList = new List<WaimaiPrintMaster>();
            // A null or empty table yields an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    var model = new WaimaiPrintMaster();
                    // Only id is compared with DBNull. The other string columns are compared with
                    // null, so a DBNull value passes and becomes "" through ToString.
                    if (dr["id"] != DBNull.Value)
                    {
                        model.Id = dr["id"].ToString();
                    }
                    if (dr["orderId"] != null)
                    {
                        model.orderId = dr["orderId"].ToString();
                    }
                    if (dr["orderNo"] != null)
                    {
                        model.orderNo = dr["orderNo"].ToString();
                    }
                    // DBNull or empty text gives 0. int.Parse throws on text that is not a whole
                    // number, such as "2.0"; printNum and amt follow the same pattern.
                    if (dr["printType"] != null && dr["printType"].ToString() != "")
                    {
                        model.printType = int.Parse(dr["printType"].ToString());
                    }
                    else
                    {
                        model.printType = 0;
                    }
                    if (dr["printNum"] != null && dr["printNum"].ToString() != "")
                    {
                        model.printNum = int.Parse(dr["printNum"].ToString());
                    }
                    else
                    {
                        model.printNum = 0;
                    }
                    if (dr["amt"] != null && dr["amt"].ToString() != "")
                    {
                        model.amt = decimal.Parse(dr["amt"].ToString());
                    }
                    else
                    {
                        model.amt = 0;
                    }
                    // When remark or createdTime is empty or DBNull, the model keeps its default
                    // value.
                    if (dr["remark"] != null && dr["remark"].ToString() != "")
                    {
                        model.remark = dr["remark"].ToString();
                    }
                    if (dr["createdTime"] != null && dr["createdTime"].ToString() != "")
                    {
                        model.createdTime = dr["createdTime"].ToString();
                    }
                    if (dr["CreatedBy"] != null)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 根据查询条件获取记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetWMPrintCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts only rows with printType 2; strWhere is appended after it with " AND".
            strSql.Append("select count(1) FROM POS_WMPrint_Log WHERE printType=2 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            object result = LogHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (result == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(result);
            }
        }

        #endregion
    }
}
