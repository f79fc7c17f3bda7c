/*
 * Builds SQLite statements that read and write per-item stock quantities in POS_Stock, joined to
 * the item, unit, brand, category and vendor tables. Every method except Add runs its statement at
 * once through the SQLHelper singleton; Add only returns the command for the caller to run. The
 * paged list methods come as GetStockListByPage overloads, each with a matching
 * GetStockRecordCount overload that counts with the same joins and filter clauses, so a caller can
 * show one page and work out the number of pages. GetStockTotalCount overloads return a single row
 * of totals. Filters arrive either as a caller-written fragment appended after "WHERE 1=1" or as
 * optional arguments, each adding an AND clause and its parameter.
 */
namespace DrasaRia.StockManage.DAL
{
    using DrasaRia.StockManage.Entity;
    using DrasaRia.TData;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Text;

    /// <summary>
    /// Holds no fields. Each call builds its own StringBuilder and parameter list, so calls on one
    /// instance do not affect each other.
    /// </summary>
    public class StockDAL
    {
        /// <summary>
        /// Builds the insert for one stock row but does not execute it; the caller must run the
        /// returned command's Sql with its Parameters. Every column, id included, comes from the
        /// model.
        /// </summary>
        public DBSQLCommand Add(StockMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into POS_Stock(");
            builder.Append("id,StoreId,StoreCode,ItemId,ItemCode,Qty,GitQty");
            builder.Append(") values (");
            builder.Append("@id,@StoreId,@StoreCode,@ItemId,@ItemCode,@Qty,@GitQty");
            builder.Append(") ");
            // Array positions 0 to 6 must line up with the value assignments below. The sizes are
            // 50 for id-like columns, 30 for codes and 8 for the two decimal quantities.
            SQLiteParameter[] parameterArray = new SQLiteParameter[] { 
                new SQLiteParameter("@id", DbType.String, 50), new SQLiteParameter("@StoreId", DbType.String, 50), new SQLiteParameter("@StoreCode", DbType.String, 30), new SQLiteParameter("@ItemId", DbType.String, 50), new SQLiteParameter("@ItemCode", DbType.String, 30), new SQLiteParameter("@Qty", DbType.Decimal, 8), new SQLiteParameter("@GitQty", DbType.Decimal, 8)
             };
            parameterArray[0].Value = model.id;
            parameterArray[1].Value = model.StoreId;
            parameterArray[2].Value = model.StoreCode;
            parameterArray[3].Value = model.ItemId;
            parameterArray[4].Value = model.ItemCode;
            parameterArray[5].Value = model.Qty;
            parameterArray[6].Value = model.GitQty;
            command.Sql = builder.ToString();
            command.Parameters = parameterArray;
            return command;
        }

        /// <summary>
        /// Overwrites every column of the row whose id equals model.id and runs the statement at
        /// once.
        /// </summary>
        public bool Update(StockMaster model)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("update POS_Stock set ");
            // id is set to the same value the WHERE clause matches, so the row keeps its key.
            builder.Append(" id = @id , ");
            builder.Append(" StoreId = @StoreId , ");
            builder.Append(" StoreCode = @StoreCode , ");
            builder.Append(" ItemId = @ItemId , ");
            builder.Append(" ItemCode = @ItemCode , ");
            builder.Append(" Qty = @Qty , ");
            builder.Append(" GitQty = @GitQty  ");
            builder.Append(" where id=@id  ");
            SQLiteParameter[] sqlParams = new SQLiteParameter[] { 
                new SQLiteParameter("@id", DbType.String, 50), new SQLiteParameter("@StoreId", DbType.String, 50), new SQLiteParameter("@StoreCode", DbType.String, 30), new SQLiteParameter("@ItemId", DbType.String, 50), new SQLiteParameter("@ItemCode", DbType.String, 30), new SQLiteParameter("@Qty", DbType.Decimal, 8), new SQLiteParameter("@GitQty", DbType.Decimal, 8)
             };
            sqlParams[0].Value = model.id;
            sqlParams[1].Value = model.StoreId;
            sqlParams[2].Value = model.StoreCode;
            sqlParams[3].Value = model.ItemId;
            sqlParams[4].Value = model.ItemCode;
            sqlParams[5].Value = model.Qty;
            sqlParams[6].Value = model.GitQty;
            // Returns true when at least one row changed. It returns false when no row has this
            // id, because nothing is inserted in that case.
            return (TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(builder.ToString(), sqlParams) > 0);
        }

        /// <summary>
        /// Counts stock-tracked, undeleted items. Items without a stock row are kept by the LEFT
        /// JOIN, and their qty reads as 0. Because the count wraps the join in subquery K, strWhere
        /// must refer to K's column names such as qty, itemCode or Status, not to table aliases.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select count(1) FROM  (SELECT ifnull(A.Qty,0) qty,B.itemCode,B.itemName,B.pyCode,B.SelfNUm,B.spuCode,u.unitName,B.specification,B.CategoryId,B.Status FROM POS_ITEM B LEFT JOIN POS_Stock A ON A.ItemId=B.ID AND A.StoreId=B.StoreId LEFT JOIN POS_Category pc ON B.CategoryId=pc.Id LEFT JOIN POS_Unit u ON B.Unitid=u.Id WHERE B.IsDelete = 0 AND B.IsStock = 1 ) K WHERE 1=1 ");
            // The fragment is appended verbatim after "WHERE 1=1", so it must begin with " AND
            // ...". Its parameter names must match the entries in the parameter array.
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            object countValue = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(builder.ToString(), parameter);
            // A null scalar is reported as 0 rather than passed to Convert.ToInt32.
            if (countValue == null)
            {
                return 0;
            }
            return Convert.ToInt32(countValue);
        }

        /// <summary>
        /// Returns one page of item code, stock quantity, name, pinyin code, unit and
        /// specification. The same strWhere can be passed to GetRecordCount if it only names
        /// columns that both subqueries expose, such as qty, ItemCode or ItemName.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM (SELECT B.ItemCode,ifnull(A.Qty,0) Qty,B.ItemName,B.PYCode,u.UnitName,B.Specification \r\n                                 FROM POS_ITEM B left JOIN  POS_Stock A  ON A.ItemId=B.ID AND A.StoreId=B.StoreId \r\n                            LEFT JOIN POS_Unit u ON B.Unitid=u.Id WHERE B.IsDelete = 0 AND B.IsStock = 1  ) K WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            // The offset skips all earlier pages. With pageSize 20 and pageIndex 3 this appends
            // "limit 20 offset 40", so rows 41 to 60 in descending ItemCode order are returned. A
            // pageSize of 0 returns no rows.
            builder.AppendFormat(" order by ItemCode desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), parameter);
        }

        /// <summary>
        /// Same paging and strWhere rules as GetListByPage, but returns a wider row with price,
        /// color, size, category, status and the GitQty column.
        /// </summary>
        public DataSet GetStockTableByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder builder = new StringBuilder();
            // Multiplying by 1.000 makes SQLite return the quantities as real numbers even when
            // they are stored as integers. ifnull turns a missing stock row into 0.
            builder.Append("SELECT * FROM (SELECT B.itemCode,B.itemName,B.pyCode,B.SelfNum,B.spuCode,u.unitName,B.RetailPrice,B.color,B.Size,B.CategoryId,ifnull(A.Qty,0)*1.000 qty,B.specification,ifnull(A.GitQty,0)*1.000 gitQty,B.Status \r\n                                 FROM POS_ITEM B left JOIN  POS_Stock A  ON A.ItemId=B.ID AND A.StoreId=B.StoreId \r\n                            LEFT JOIN POS_Category pc ON B.CategoryId=pc.Id\r\n                            LEFT JOIN POS_Unit u ON B.Unitid=u.Id WHERE B.IsDelete = 0 AND B.IsStock = 1  ) K WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            builder.AppendFormat(" order by ItemCode desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), parameter);
        }

        /// <summary>
        /// Returns one page of stock rows with cost and retail values for normal items (ItemType
        /// 'N'). Every non-empty argument narrows the result with one more AND clause.
        /// GetStockRecordCount with the same arguments gives the total row count.
        /// </summary>
        public DataSet GetStockListByPage(string nameOrCode, string brandId, string itemTypeId, bool exculdeZero, int pageSize, int pageIndex, bool warningSTK, string stockA, string stockB, string stockC,string VendorId)
        {
            StringBuilder builder = new StringBuilder();
            // POS_Stock is joined on ItemId alone, so each stock row for an item produces its own
            // output row. RetailPriceTotal rounds the quantity to @num places before multiplying:
            // Qty 2.456, @num 2 and price 10 give 2.46 * 10 = 24.6. A missing stock row yields
            // 0.0.
            builder.Append("SELECT B.Specification,B.SelfNum,B.ItemCode,IFNULL(A.Qty,0)*1.00 Qty,B.ItemName,u.UnitName,C.BrandName,D.CateName,B.MinStock,B.MaxStock,B.PurchasePrice*1.00 PurchasePrice, B.PurchasePrice*IFNULL(A.Qty,0.0)*1.0 ItemCost,B.RetailPrice*1.00 RetailPrice,ifnull((round(A.Qty,@num)*1.00)*(B.RetailPrice*1.00),0.0) RetailPriceTotal,B.Color,B.Size,V.VendorName FROM POS_ITEM B  LEFT JOIN POS_Stock A ON A.ItemId = B.ID LEFT JOIN POS_Brand C ON C.Id = B.BrandId LEFT JOIN POS_Vendor V ON B.VendorId = V.Id LEFT JOIN POS_Category D ON D.Id = B.CategoryId LEFT JOIN POS_Unit u ON B.Unitid=u.Id WHERE B.IsDelete = 0 AND B.IsStock = 1 AND B.ItemType='N'");
            if (warningSTK)
            {
                // Keeps only items that have a minimum or a maximum stock level set.
                builder.Append(" AND (B.MinStock is  not null or B.MaxStock is  not null )  ");
            }
            List<SQLiteParameter> paramsList = new List<SQLiteParameter>();

            // Always added because the fixed select text references @num. It carries the
            // configured number of quantity decimals.
            paramsList.Add(new SQLiteParameter("@num", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));

            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // The text is matched as a substring of code, name, pinyin code or SelfNum, or
                // exactly against an active alternate code in POS_ItemMultiCode. Any % or _ the
                // user types also acts as a LIKE wildcard.
                builder.Append(" AND (B.ItemCode like @Item OR B.ItemName like @Item OR B.PYCode like @Item OR B.SelfNum like @Item or  B.Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@OtherCode AND IsDelete=0 ))");
                paramsList.Add(new SQLiteParameter("@Item", string.Format("%{0}%", nameOrCode)));
                paramsList.Add(new SQLiteParameter("@OtherCode", nameOrCode));
            }
            if (!string.IsNullOrEmpty(brandId))
            {
                builder.Append(" AND B.BrandId = @BrandId ");
                paramsList.Add(new SQLiteParameter("@BrandId", brandId));
            }
            if (!string.IsNullOrEmpty(itemTypeId))
            {
                // A prefix match: every category whose CateCode starts with itemTypeId is
                // included.
                builder.Append(" AND D.CateCode like @CateCode ");
                paramsList.Add(new SQLiteParameter("@CateCode", string.Format("{0}%", itemTypeId)));
            }
            if (!string.IsNullOrEmpty(VendorId))
            {
                builder.Append(" AND V.Id = @VendorId ");
                paramsList.Add(new SQLiteParameter("@VendorId", VendorId));
            }
            // Also removes items that have no stock row, because ifnull makes their quantity 0.
            if (exculdeZero)
            {
                builder.Append(" AND ifnull(A.Qty,0) <> 0 ");
            }
            // Applies only when stockA is "1". The parsed stockC is written into the SQL text and
            // compared by stockB: "0" means greater than, "1" equal and "2" less than. For example
            // stockB "2" and stockC "5" append "AND ifnull(A.Qty,0) < 5". Any other stockB value
            // adds no comparison.
            if (!string.IsNullOrEmpty(stockA) && stockA == "1" && !string.IsNullOrEmpty(stockB))
            {
                decimal stock = DataParse.GetDecimal(stockC);
                if (stockB == "0")
                {
                    builder.Append(" AND ifnull(A.Qty,0) > " + stock);
                }
                else if (stockB == "1")
                {
                    builder.Append(" AND ifnull(A.Qty,0) = " + stock);
                }
                else if (stockB == "2")
                {
                    builder.Append(" AND ifnull(A.Qty,0) < " + stock);
                }
            }
            // No ORDER BY is added, so the order of rows across pages is whatever SQLite produces.
            builder.AppendFormat(" limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), paramsList.ToArray());
        }

        /// <summary>
        /// Pages through combo component rows from pos_itemcommeal, with the parent item (ppi), the
        /// component item (pi), the store and the component's stock.
        /// GetStockRecordCount(nameOrCode, itemTypeId, stockA, stockB, stockC) counts the same
        /// rows.
        /// </summary>
        public DataSet GetStockListByPage(string nameOrCode, string itemTypeId, int pageSize, int pageIndex, string stockA, string stockB, string stockC)
        {
            StringBuilder builder = new StringBuilder();
            // commealQty is component stock divided by the component quantity per combo, rounded
            // to 2 places: stock 10 and ItemQty 4 give 2.5. In SQLite, division by a zero ItemQty
            // yields NULL. The inner JOIN to pos_store drops rows whose store does not exist.
            builder.Append("SELECT tc.*,ifnull(sk.qty,0)*1.00 qty,ROUND((ifnull(sk.qty,0)*1.00) / tc.ItemQty, 2 )*1.00 AS commealQty,st.StoreName,ppi.SelfNum as comboSelfNum,ppi.itemName as comboItemName,ppi.itemCode as comboItemCode,pi.SelfNum,pi.itemName,pc.cateName as comboCateName,'' as ConversionRatio FROM pos_itemcommeal tc JOIN pos_store st on tc.StoreId = st.id  LEFT JOIN pos_stock sk on sk.ItemId = tc.ItemId LEFT JOIN pos_item ppi on ppi.id = tc.PItemId LEFT JOIN pos_item pi on pi.id = tc.ItemId LEFT JOIN pos_category pc on ppi.CategoryId = pc.id  WHERE 1=1 and tc.IsDelete=0");
            List<SQLiteParameter> paramsList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // Search and category filters apply to the parent item, not to the component.
                builder.Append(" AND (ppi.ItemCode like @Item OR ppi.ItemName like @Item OR ppi.PYCode like @Item OR ppi.SelfNum like @Item)");
                paramsList.Add(new SQLiteParameter("@Item", string.Format("%{0}%", nameOrCode)));
            }
            if (!string.IsNullOrEmpty(itemTypeId))
            {
                builder.Append(" AND pc.CateCode like @CateCode ");
                paramsList.Add(new SQLiteParameter("@CateCode", string.Format("{0}%", itemTypeId)));
            }
            // Same stockA/stockB/stockC rule as the other overloads, applied to the component's
            // stock quantity.
            if (!string.IsNullOrEmpty(stockA) && stockA == "1" && !string.IsNullOrEmpty(stockB))
            {
                decimal stock = DataParse.GetDecimal(stockC);
                if (stockB == "0")
                {
                    builder.Append(" AND ifnull(sk.Qty,0) > " + stock);
                }
                else if (stockB == "1")
                {
                    builder.Append(" AND ifnull(sk.Qty,0) = " + stock);
                }
                else if (stockB == "2")
                {
                    builder.Append(" AND ifnull(sk.Qty,0) < " + stock);
                }
            }
            builder.AppendFormat(" limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), paramsList.ToArray());
        }

        /// <summary>
        /// Pages through normal, stock-tracked items with their min and max levels. selectIndex
        /// chooses a stock-level band. GetStockRecordCount(nameOrCode, brandId, itemTypeId,
        /// selectIndex, warningSTK) counts with the same filters. warningSTK is accepted but adds
        /// no clause here.
        /// </summary>
        public DataSet GetStockListByPage(string nameOrCode, string brandId, string itemTypeId, int selectIndex, int pageSize, int pageIndex, bool warningSTK)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT ifnull(A.Qty,0)*1.0 Qty, A.id,A.StoreId,A.ItemId,B.ItemCode, B.Color,B.Size, B.ItemName,u.UnitName,C.BrandName,D.CateName,B.MinStock*1.0 MinStock,B.MaxStock*1.0 MaxStock  FROM  POS_ITEM B   LEFT JOIN POS_Stock A ON A.ItemId = B.ID  LEFT JOIN POS_Brand C ON C.Id = B.BrandId  LEFT JOIN POS_Category D ON D.Id = B.CategoryId LEFT JOIN POS_Unit u ON B.Unitid=u.Id WHERE 1 = 1 AND B.IsStock=1 AND B.IsDelete=0 AND ItemType='N'  ");
            List<SQLiteParameter> paramsList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                builder.Append(" AND (B.ItemCode like @Item OR B.ItemName like @Item OR B.PYCode like @Item)");
                paramsList.Add(new SQLiteParameter("@Item", string.Format("%{0}%", nameOrCode)));
            }
            if (!string.IsNullOrEmpty(brandId))
            {
                builder.Append(" AND B.BrandId = @BrandId ");
                paramsList.Add(new SQLiteParameter("@BrandId", brandId));
            }
            if (!string.IsNullOrEmpty(itemTypeId))
            {
                // Unlike the overloads above, this is an exact match on CategoryId, not a CateCode
                // prefix.
                builder.Append(" AND B.CategoryId = @CategoryId ");
                paramsList.Add(new SQLiteParameter("@CategoryId", itemTypeId));
            }
            // Any selectIndex other than 1, 2 or 3 adds no stock-level condition.
            switch (selectIndex)
            {
                case 1:
                    // Below minimum: MinStock must be set and non-zero and greater than the
                    // quantity. MinStock 10 with quantity 4 is included; quantity 10 is not.
                    builder.Append(" AND (ifnull(B.MinStock,0)!=0 AND B.MinStock > ifnull(A.Qty,0))");
                    break;

                case 2:
                    // Within range: the quantity lies between MinStock and MaxStock inclusive, a
                    // null MinStock counting as 0 and a null MaxStock as unbounded. Items whose
                    // limits are both 0 or null are also included. MinStock 5, MaxStock 20 and
                    // quantity 12 qualifies.
                    builder.Append(" AND (( ifnull(B.MinStock,0) <= ifnull(A.Qty,0) AND (ifnull(B.MaxStock,0) >= ifnull(A.Qty,0) or B.MaxStock is null) ) or (ifnull(B.MinStock,0)==0 AND ifnull(B.MaxStock,0)==0) or (ifnull(B.MinStock,0)==0 AND ifnull(B.MinStock,0)<0) ) ");
                    break;

                case 3:
                    // Above maximum: MaxStock must be non-zero and less than the quantity.
                    // MaxStock 20 with quantity 25 is included.
                    builder.Append(" AND (ifnull(B.MaxStock,0)!=0 AND B.MaxStock < ifnull(A.Qty,0))");
                    break;
            }
            builder.AppendFormat(" limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), paramsList.ToArray());
        }

        /// <summary>
        /// Returns a one-row table with total quantity, total cost (quantity times purchase price)
        /// and total retail value for stock-tracked items matching the filters.
        /// </summary>
        public DataTable GetStockTotalCount(string nameOrCode, string brandId, string itemTypeId, bool exculdeZero)
        {
            StringBuilder builder = new StringBuilder();
            // SQL sum skips NULLs and returns NULL when no rows match, so callers can get DBNull
            // in every column. The retail total rounds each quantity to @num places before
            // multiplying.
            builder.Append("SELECT sum(ifNull(A.Qty,0)) Qty ,sum(ifNull(A.Qty,0)*B.PurchasePrice) ItemCost,sum(round(A.Qty,@num)*1.0*B.RetailPrice) RetailPriceTotal FROM POS_ITEM B LEFT JOIN POS_Stock A  ON A.ItemId = B.ID LEFT JOIN POS_Category D ON D.Id = B.CategoryId  WHERE 1 = 1 AND B.IsStock = 1 AND B.IsDelete=0 ");
            List<SQLiteParameter> paramsList = new List<SQLiteParameter>();

            // Always added because the select text uses @num for the rounding.
            paramsList.Add(new SQLiteParameter("@num", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));

            if (!string.IsNullOrEmpty(nameOrCode))
            {
                builder.Append(" AND (A.ItemCode like @Item OR B.ItemName like @Item OR B.PYCode like @Item)");
                paramsList.Add(new SQLiteParameter("@Item", string.Format("%{0}%", nameOrCode)));
            }
            if (!string.IsNullOrEmpty(brandId))
            {
                builder.Append(" AND B.BrandId = @BrandId ");
                paramsList.Add(new SQLiteParameter("@BrandId", brandId));
            }
            if (!string.IsNullOrEmpty(itemTypeId))
            {
                builder.Append(" AND D.CateCode like @CateCode ");
                paramsList.Add(new SQLiteParameter("@CateCode", string.Format("{0}%", itemTypeId)));
            }
            if (exculdeZero)
            {
                builder.Append(" AND  ifnull(A.Qty,0) <> 0 ");
            }
            // The query returns one aggregate row, so only the first table is taken.
            return TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), paramsList.ToArray()).Tables[0];
        }

        /// <summary>
        /// Returns a one-row table totalling component stock and commealQty over combo rows, using
        /// the same joins and filters as the combo listing overload.
        /// </summary>
        public DataTable GetStockTotalCount(string nameOrCode, string itemTypeId)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT sum(ifnull(sk.qty,0)*1.00) qty,sum(ROUND((ifnull(sk.qty,0)*1.00) / tc.ItemQty, 2 )*1.00) commealQty FROM pos_itemcommeal tc JOIN pos_store st on tc.StoreId = st.id  LEFT JOIN pos_stock sk on sk.ItemId = tc.ItemId LEFT JOIN pos_item ppi on ppi.id = tc.PItemId LEFT JOIN pos_item pi on pi.id = tc.ItemId LEFT JOIN pos_category pc on ppi.CategoryId = pc.id  WHERE 1=1 and tc.IsDelete=0");
            List<SQLiteParameter> paramsList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                builder.Append(" AND (ppi.ItemCode like @Item OR ppi.ItemName like @Item OR ppi.PYCode like @Item OR ppi.SelfNum like @Item)");
                paramsList.Add(new SQLiteParameter("@Item", string.Format("%{0}%", nameOrCode)));
            }
            if (!string.IsNullOrEmpty(itemTypeId))
            {
                builder.Append(" AND pc.CateCode like @CateCode ");
                paramsList.Add(new SQLiteParameter("@CateCode", string.Format("{0}%", itemTypeId)));
            }
            return TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), paramsList.ToArray()).Tables[0];
        }

        /// <summary>
        /// Returns a one-row table with the summed quantity for undeleted items, filtered by search
        /// text, brand, exact category and a stock band chosen by selectIndex.
        /// </summary>
        public DataTable GetStockTotalCount(string nameOrCode, string brandId, string itemTypeId, int selectIndex)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT sum(Qty) Qty FROM POS_ITEM B LEFT JOIN  POS_Stock A ON A.ItemId = B.ID WHERE 1 = 1 AND B.IsDelete=0 ");
            List<SQLiteParameter> paramsList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                builder.Append(" AND (A.ItemCode like @Item OR B.ItemName like @Item OR B.PYCode like @Item)");
                paramsList.Add(new SQLiteParameter("@Item", string.Format("%{0}%", nameOrCode)));
            }
            if (!string.IsNullOrEmpty(brandId))
            {
                builder.Append(" AND B.BrandId = @BrandId ");
                paramsList.Add(new SQLiteParameter("@BrandId", brandId));
            }
            if (!string.IsNullOrEmpty(itemTypeId))
            {
                builder.Append(" AND B.CategoryId = @CategoryId ");
                paramsList.Add(new SQLiteParameter("@CategoryId", itemTypeId));
            }
            // Any selectIndex other than 1, 2 or 3 sums without a band. These bands compare
            // B.MinStock and B.MaxStock directly, so an item with a null limit drops out of the
            // band that tests that limit.
            switch (selectIndex)
            {
                case 1:
                    // Inclusive: MinStock 10 with quantity 10 is counted.
                    builder.Append(" AND B.MinStock >= ifnull(A.Qty,0) ");
                    break;

                case 2:
                    // MinStock 5, MaxStock 20 and quantity 12 is counted; a null MaxStock leaves
                    // the upper side open.
                    builder.Append(" AND B.MinStock < ifnull(A.Qty,0) AND (ifnull(B.MaxStock,0) > ifnull(A.Qty,0)  or B.MaxStock is null ) ");
                    break;

                case 3:
                    // Inclusive: MaxStock 20 with quantity 20 is counted.
                    builder.Append(" AND B.MaxStock <= ifnull(A.Qty,0)");
                    break;
            }
            return TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), paramsList.ToArray()).Tables[0];
        }

        public int GetStockRecordCount(string nameOrCode, string brandId, string itemTypeId, bool exculdeZero, bool warningSTK, string stockA, string stockB, string stockC, string VendorId)
        {
            StringBuilder builder = new StringBuilder();
            // The filters here must stay in step with the first GetStockListByPage overload, so
            // the page count matches the rows returned. This count applies the same ItemType
            // filter, and its name filter also includes SelfNum.
            builder.Append(" select count(B.Id) FROM POS_ITEM B LEFT JOIN POS_Stock A ON A.ItemId = B.ID \r\n                                        LEFT JOIN POS_Brand C ON C.Id = B.BrandId \r\n                                        LEFT JOIN POS_Category D ON D.Id = B.CategoryId\r\n                                        LEFT JOIN POS_Vendor V ON B.VendorId = V.Id\r\n                                        WHERE B.IsDelete = 0 AND B.IsStock = 1 AND B.ItemType='N' ");
            if (warningSTK)
            {
                builder.Append(" AND (B.MinStock is  not null or B.MaxStock is  not null )  ");
            }
            List<SQLiteParameter> paramsList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                builder.Append(" AND (B.ItemCode like @Item OR B.ItemName like @Item OR B.PYCode like @Item OR B.SelfNum like @Item or  B.Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@OtherCode AND IsDelete=0 ))");
                paramsList.Add(new SQLiteParameter("@Item", string.Format("%{0}%", nameOrCode)));
                paramsList.Add(new SQLiteParameter("@OtherCode", nameOrCode));
            }
            if (!string.IsNullOrEmpty(brandId))
            {
                builder.Append(" AND B.BrandId = @BrandId ");
                paramsList.Add(new SQLiteParameter("@BrandId", brandId));
            }
            if (!string.IsNullOrEmpty(itemTypeId))
            {
                builder.Append(" AND D.CateCode like @CateCode ");
                paramsList.Add(new SQLiteParameter("@CateCode", string.Format("{0}%", itemTypeId)));
            }
            if (!string.IsNullOrEmpty(VendorId))
            {
                builder.Append(" AND V.Id = @VendorId ");
                paramsList.Add(new SQLiteParameter("@VendorId", VendorId));
            }
            if (exculdeZero)
            {
                builder.Append(" AND ifnull(A.Qty,0) <> 0 ");
            }
            if (!string.IsNullOrEmpty(stockA) && stockA == "1" && !string.IsNullOrEmpty(stockB))
            {
                decimal stock = DataParse.GetDecimal(stockC);
                if (stockB == "0")
                {
                    builder.Append(" AND ifnull(A.Qty,0) > " + stock);
                }
                else if (stockB == "1")
                {
                    builder.Append(" AND ifnull(A.Qty,0) = " + stock);
                }
                else if (stockB == "2")
                {
                    builder.Append(" AND ifnull(A.Qty,0) < " + stock);
                }
            }
            // A null scalar is returned as 0.
            object countValue = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(builder.ToString(), paramsList.ToArray());
            if (countValue == null)
            {
                return 0;
            }
            return Convert.ToInt32(countValue);
        }

        /// <summary>
        /// Counts the combo component rows that the combo listing overload would return for the
        /// same filters, using identical joins and stock comparison.
        /// </summary>
        public int GetStockRecordCount(string nameOrCode, string itemTypeId, string stockA, string stockB, string stockC)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT count(tc.Id) FROM pos_itemcommeal tc JOIN pos_store st on tc.StoreId = st.id  LEFT JOIN pos_stock sk on sk.ItemId = tc.ItemId LEFT JOIN pos_item ppi on ppi.id = tc.PItemId LEFT JOIN pos_item pi on pi.id = tc.ItemId LEFT JOIN pos_category pc on ppi.CategoryId = pc.id  WHERE 1=1 and tc.IsDelete=0");
            List<SQLiteParameter> paramsList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                builder.Append(" AND (ppi.ItemCode like @Item OR ppi.ItemName like @Item OR ppi.PYCode like @Item OR ppi.SelfNum like @Item)");
                paramsList.Add(new SQLiteParameter("@Item", string.Format("%{0}%", nameOrCode)));
            }
            if (!string.IsNullOrEmpty(itemTypeId))
            {
                builder.Append(" AND pc.CateCode like @CateCode ");
                paramsList.Add(new SQLiteParameter("@CateCode", string.Format("{0}%", itemTypeId)));
            }
            if (!string.IsNullOrEmpty(stockA) && stockA == "1" && !string.IsNullOrEmpty(stockB))
            {
                decimal stock = DataParse.GetDecimal(stockC);
                if (stockB == "0")
                {
                    builder.Append(" AND ifnull(sk.Qty,0) > " + stock);
                }
                else if (stockB == "1")
                {
                    builder.Append(" AND ifnull(sk.Qty,0) = " + stock);
                }
                else if (stockB == "2")
                {
                    builder.Append(" AND ifnull(sk.Qty,0) < " + stock);
                }
            }
            object countValue = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(builder.ToString(), paramsList.ToArray());
            if (countValue == null)
            {
                return 0;
            }
            return Convert.ToInt32(countValue);
        }

        /// <summary>
        /// Counts the items the selectIndex listing overload would return. Both take warningSTK,
        /// and neither adds a clause for it.
        /// </summary>
        public int GetStockRecordCount(string nameOrCode, string brandId, string itemTypeId, int selectIndex, bool warningSTK)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" select count(B.Id) FROM  POS_ITEM B LEFT JOIN  POS_Stock A ON A.ItemId = B.ID LEFT JOIN POS_Brand C ON C.Id = B.BrandId LEFT JOIN POS_Category D ON D.Id = B.CategoryId  WHERE 1 = 1 AND B.IsStock=1 AND B.IsDelete=0 AND ItemType='N' ");
            List<SQLiteParameter> paramsList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                builder.Append(" AND (B.ItemCode like @Item OR B.ItemName like @Item OR B.PYCode like @Item)");
                paramsList.Add(new SQLiteParameter("@Item", string.Format("%{0}%", nameOrCode)));
            }
            if (!string.IsNullOrEmpty(brandId))
            {
                builder.Append(" AND B.BrandId = @BrandId ");
                paramsList.Add(new SQLiteParameter("@BrandId", brandId));
            }
            if (!string.IsNullOrEmpty(itemTypeId))
            {
                builder.Append(" AND B.CategoryId = @CategoryId ");
                paramsList.Add(new SQLiteParameter("@CategoryId", itemTypeId));
            }
            // The band conditions are the same as in the listing overload, so counts and pages
            // agree.
            switch (selectIndex)
            {
                case 1:
                    builder.Append(" AND (ifnull(B.MinStock,0)!=0 AND B.MinStock > ifnull(A.Qty,0))");
                    break;

                case 2:
                    builder.Append(" AND (( ifnull(B.MinStock,0) <= ifnull(A.Qty,0) AND (ifnull(B.MaxStock,0) >= ifnull(A.Qty,0) or B.MaxStock is null) ) or (ifnull(B.MinStock,0)==0 AND ifnull(B.MaxStock,0)==0) or (ifnull(B.MinStock,0)==0 AND ifnull(B.MinStock,0)<0) ) ");
                    break;

                case 3:
                    builder.Append(" AND (ifnull(B.MaxStock,0)!=0 AND B.MaxStock < ifnull(A.Qty,0))");
                    break;
            }

            object countValue = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(builder.ToString(), paramsList.ToArray());
            if (countValue == null)
            {
                return 0;
            }
            return Convert.ToInt32(countValue);
        }

        /// <summary>
        /// Maps each row to a StockMaster. Every column read here must exist in the table, even
        /// when its value is null, because DataRow throws for an unknown column name. A null or
        /// empty table gives an empty list.
        /// </summary>
        public List<StockMaster> DataTableToList(DataTable dt)
        {
            List<StockMaster> list = new List<StockMaster>();
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    StockMaster item = new StockMaster();
                    // LineNo is the 1-based row position in the table.
                    item.LineNo = i + 1;
                    // DBNull values are skipped, so the property keeps its default from the
                    // StockMaster constructor.
                    if (row["id"] != DBNull.Value)
                    {
                        item.id = row["id"].ToString();
                    }
                    if (row["StoreId"] != DBNull.Value)
                    {
                        item.StoreId = row["StoreId"].ToString();
                    }
                    if (row["ItemId"] != DBNull.Value)
                    {
                        item.ItemId = row["ItemId"].ToString();
                    }
                    if (row["ItemCode"] != DBNull.Value)
                    {
                        item.ItemCode = row["ItemCode"].ToString();
                    }
                    if (row["Qty"] != DBNull.Value)
                    {
                        item.Qty = DataParse.GetDecimal(row["Qty"].ToString());
                    }
                    if (row["GitQty"] != DBNull.Value)
                    {
                        item.GitQty = DataParse.GetDecimal(row["GitQty"].ToString());
                    }
                    if (row["ItemName"] != DBNull.Value)
                    {
                        item.ItemName = row["ItemName"].ToString();
                    }
                    if (row["UnitName"] != DBNull.Value)
                    {
                        item.UnitName = row["UnitName"].ToString();
                    }
                    if (row["Specification"] != DBNull.Value)
                    {
                        item.Specification = row["Specification"].ToString();
                    }
                    if ((row["PurchasePrice"] != null) && (row["PurchasePrice"] != DBNull.Value))
                    {
                        item.Specification = row["PurchasePrice"].ToString();
                    }
                    if ((row["ItemType"] != null) && (row["ItemType"] != DBNull.Value))
                    {
                        item.Specification = row["ItemType"].ToString();
                    }
                    if ((row["BrandName"] != null) && (row["BrandName"] != DBNull.Value))
                    {
                        item.Specification = row["BrandName"].ToString();
                    }
                    if ((row["BrandId"] != null) && (row["BrandId"] != DBNull.Value))
                    {
                        item.Specification = row["BrandId"].ToString();
                    }
                    // Each mapped object is flagged as a new record.
                    item.ObjectState = DataState.Add;
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns all stock rows with item name, pinyin code, unit and specification, unpaged. The
        /// strWhere fragment is appended after "WHERE 1=1", must begin with AND and may use K's
        /// columns.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" SELECT * ");
            // The INNER JOIN requires matching ItemId and StoreId, so stock rows without a
            // matching item in the same store are left out.
            builder.Append(" FROM (SELECT A.*,B.ItemName,B.PYCode,B.UnitName,B.Specification FROM POS_Stock A INNER JOIN POS_ITEM B ON A.ItemId=B.ID AND A.StoreId=B.StoreId) K WHERE 1=1  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            return TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), parameter);
        }

        /// <summary>
        /// Reads POS_Stock alone with no joins. strWhere follows the same leading-AND rule and may
        /// use only POS_Stock's own columns.
        /// </summary>
        public DataSet GetListItemCode(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" SELECT * FROM POS_Stock WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            return TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), parameter);
        }
    }
}
