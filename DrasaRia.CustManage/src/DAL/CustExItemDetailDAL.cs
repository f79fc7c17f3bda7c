/*
 * Reads and writes customer point-exchange records in the POS_CustExItemDetail table of a SQLite
 * database, through the shared helper returned by SQLHelper.GetInstance().GetSQLHelper(). Writes
 * either run at once (Add, Update, Delete) or, in AddDBCommand, are packed into a DBSQLCommand
 * that the caller executes later. Deletes are soft: the row stays and IsDelete is set to 1.
 * GetRecordCount, GetListByPage and GetList return only rows with IsDelete=0, and append a
 * caller-supplied SQL fragment after that filter. DataTableToList turns the DataSet tables those
 * queries return into CustExItemDetailMaster objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrasaRia.TData;
using DrasaRia.CustManage.Entity;

using System.Data.SQLite;
using System.Data;
using System.Data.Common;

namespace DrasaRia.CustManage.DAL
{
    /// <summary>
    /// 客户积分兑换明细表
    /// </summary>
    public class CustExItemDetailDAL
    {
        #region 新增

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="model">兑换明细</param>
        /// <returns>是否成功</returns>
        public bool Add(CustExItemDetailMaster model)
        {
            // Builds an INSERT with 21 columns. It does not write ItemCode, itemName, exType,
            // custPhone or the cashier columns; only AddDBCommand writes those.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_CustExItemDetail(");
            strSql.Append("Id,StoreId,ItemId,PointRuleId,Remark,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,Define1,Define2,POSId,ExchangeDate,ExchangeType,PointValue,CustId,CustCode,CustName,TransCode");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@ItemId,@PointRuleId,@Remark,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@Define1,@Define2,@POSId,@ExchangeDate,@ExchangeType,@PointValue,@CustId,@CustCode,@CustName,@TransCode");
            strSql.Append(") ");


            // Parameters are matched by name in the SQL but filled by array index below, so this
            // list, the index assignments and the column list must stay in the same order. The
            // size values, such as 2 for POSId and 1 for ExchangeType, are the sizes declared for
            // each parameter.
            SQLiteParameter[] parameter = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@PointRuleId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,100),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@POSId", DbType.String,2),
					new SQLiteParameter("@ExchangeDate", DbType.String,10),
					new SQLiteParameter("@ExchangeType", DbType.String,1),
					new SQLiteParameter("@PointValue", DbType.Decimal,8),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,30),
					new SQLiteParameter("@CustName", DbType.String,30),
					new SQLiteParameter("@TransCode", DbType.String,30)
					};
            // Each model field is bound as it is, with no trimming or defaults. The values for the
            // two time fields and ExchangeDate are strings and are written exactly as the model
            // holds them.
            parameter[0].Value = model.id;//ID                 
            parameter[1].Value = model.storeId;//StoreId                 
            parameter[2].Value = model.itemId;//ItemId                 
            parameter[3].Value = model.pointRuleId;//pointRuleId                 
            parameter[4].Value = model.remark;//Remark                 
            parameter[5].Value = model.isDelete;//IsDelete                 
            parameter[6].Value = model.isUpload;//IsUpload                 
            parameter[7].Value = model.createdTime;//CreatedTime                 
            parameter[8].Value = model.createdBy;//CreatedBy                 
            parameter[9].Value = model.lastUpdateTime;//LastUpdateTime                 
            parameter[10].Value = model.lastUpdateBy;//LastUpdateBy                 
            parameter[11].Value = model.define1;//Define1                 
            parameter[12].Value = model.define2;//Define2            
            parameter[13].Value = model.posId;//POSId                 
            parameter[14].Value = model.exchangeDate;//ExchangeDate                 
            parameter[15].Value = model.exchangeType;//ExchangeType                 
            parameter[16].Value = model.pointValue;//PointValue                 
            parameter[17].Value = model.custId;//CustId                 
            parameter[18].Value = model.custCode;//CustCode                 
            parameter[19].Value = model.custName;//CustName  
            parameter[20].Value = model.transCode;//TransCode   
            // Success means at least one row was inserted. An INSERT that fails, for example on a
            // duplicate key, surfaces however the helper's ExecuteNonQuery handles errors, not as
            // false from this method.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameter) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 返回新增指令
        /// <summary>
        /// 返回DBSQLCommand指令
        /// </summary>
        /// <param name="model">兑换明细</param>
        /// <returns>新增指令</returns>
        public DBSQLCommand AddDBCommand(CustExItemDetailMaster model)
        {
            // Same INSERT as Add, plus seven more columns (ItemCode, itemName, exType, custPhone,
            // cashierId, cashierCode, cashierName), 28 in all.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_CustExItemDetail(");
            strSql.Append("Id,StoreId,ItemId,PointRuleId,Remark,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,Define1,Define2,POSId,ExchangeDate,ExchangeType,PointValue,CustId,CustCode,CustName,TransCode,ItemCode,itemName,exType,custPhone,cashierId,cashierCode,cashierName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@ItemId,@PointRuleId,@Remark,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@Define1,@Define2,@POSId,@ExchangeDate,@ExchangeType,@PointValue,@CustId,@CustCode,@CustName,@TransCode,@ItemCode,@itemName,@exType,@custPhone,@cashierId,@cashierCode,@cashierName");
            strSql.Append(") ");


            // Indexes 0 to 20 match Add exactly. Indexes 21 to 27 are the extra columns and must
            // follow the order of the column list above.
            SQLiteParameter[] parameter = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@PointRuleId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,100),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@POSId", DbType.String,2),
					new SQLiteParameter("@ExchangeDate", DbType.String,10),
					new SQLiteParameter("@ExchangeType", DbType.String,1),
					new SQLiteParameter("@PointValue", DbType.Decimal,8),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,30),
					new SQLiteParameter("@CustName", DbType.String,30),
					new SQLiteParameter("@TransCode", DbType.String,30),
					new SQLiteParameter("@ItemCode", DbType.String,50),
					new SQLiteParameter("@ItemName", DbType.String,100),
					new SQLiteParameter("@exType", DbType.String,10),
					new SQLiteParameter("@custPhone", DbType.String,50),
                    new SQLiteParameter("@cashierId", DbType.String,50),
                    new SQLiteParameter("@cashierCode", DbType.String,30),
                    new SQLiteParameter("@cashierName", DbType.String,30)
					};
            parameter[0].Value = model.id;//ID                 
            parameter[1].Value = model.storeId;//StoreId                 
            parameter[2].Value = model.itemId;//ItemId                 
            parameter[3].Value = model.pointRuleId;//pointRuleId                 
            parameter[4].Value = model.remark;//Remark                 
            parameter[5].Value = model.isDelete;//IsDelete                 
            parameter[6].Value = model.isUpload;//IsUpload                 
            parameter[7].Value = model.createdTime;//CreatedTime                 
            parameter[8].Value = model.createdBy;//CreatedBy                 
            parameter[9].Value = model.lastUpdateTime;//LastUpdateTime                 
            parameter[10].Value = model.lastUpdateBy;//LastUpdateBy                 
            parameter[11].Value = model.define1;//Define1                 
            parameter[12].Value = model.define2;//Define2            
            parameter[13].Value = model.posId;//POSId                 
            parameter[14].Value = model.exchangeDate;//ExchangeDate                 
            parameter[15].Value = model.exchangeType;//ExchangeType                 
            parameter[16].Value = model.pointValue;//PointValue                 
            parameter[17].Value = model.custId;//CustId                 
            parameter[18].Value = model.custCode;//CustCode                 
            parameter[19].Value = model.custName;//CustName  
            parameter[20].Value = model.transCode;//TransCode   
            // Item and customer details are copied onto the exchange row here. GetListByPage reads
            // item name and code through a join on POS_Item instead.
            parameter[21].Value = model.itemCode;//ItemCode   
            parameter[22].Value = model.itemName;//ItemName  
            parameter[23].Value = model.exType;//exType 
            parameter[24].Value = model.custPhone;//custPhone
            parameter[25].Value = model.cashierId;//收银员ID cashierId     
            parameter[26].Value = model.cashierCode;//收银员编号cashierCode 
            parameter[27].Value = model.cashierName;//收银员姓名cashierName 

            // Nothing is executed here. The returned object carries the SQL text and the bound
            // parameter array, so the caller decides when and with what other commands it runs.
            DBSQLCommand dbsqlcom = new DBSQLCommand();
            dbsqlcom.Sql = strSql.ToString();
            dbsqlcom.Parameters = parameter;
            return dbsqlcom;
        }
        #endregion

        #region 修改

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="model">兑换明细</param>
        /// <returns>是否成功</returns>
        public bool Update(CustExItemDetailMaster model)
        {
            // Overwrites the same 21 columns that Add writes, matching the row by Id. The extra
            // columns written only by AddDBCommand are left unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_CustExItemDetail set ");
            // Id is set to the same @Id used in the WHERE clause, so the key never changes through
            // this method.
            strSql.Append(" Id = @Id , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" ItemId = @ItemId , ");
            strSql.Append(" PointRuleId = @PointRuleId , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" CreatedTime = @CreatedTime , ");
            strSql.Append(" CreatedBy = @CreatedBy , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" POSId = @POSId , ");
            strSql.Append(" ExchangeDate = @ExchangeDate , ");
            strSql.Append(" ExchangeType = @ExchangeType , ");
            strSql.Append(" PointValue = @PointValue , ");
            strSql.Append(" CustId = @CustId , ");
            strSql.Append(" CustCode = @CustCode , ");
            strSql.Append(" CustName = @CustName , ");
            // No trailing comma after the last SET item; a new column appended here needs a comma
            // added to this line.
            strSql.Append(" TransCode = @TransCode  ");

            strSql.Append(" where Id=@Id  ");
            // Same 21 parameters, in the same order, as in Add.
            SQLiteParameter[] parameter = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@PointRuleId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,100),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@POSId", DbType.String,2),
					new SQLiteParameter("@ExchangeDate", DbType.String,10),
					new SQLiteParameter("@ExchangeType", DbType.String,1),
					new SQLiteParameter("@PointValue", DbType.Decimal,8),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,30),
					new SQLiteParameter("@CustName", DbType.String,30),
					new SQLiteParameter("@TransCode", DbType.String,30)
					};
            parameter[0].Value = model.id;//ID                 
            parameter[1].Value = model.storeId;//StoreId                 
            parameter[2].Value = model.itemId;//ItemId                 
            parameter[3].Value = model.pointRuleId;//pointRuleId                 
            parameter[4].Value = model.remark;//Remark                 
            parameter[5].Value = model.isDelete;//IsDelete                 
            parameter[6].Value = model.isUpload;//IsUpload                 
            parameter[7].Value = model.createdTime;//CreatedTime                 
            parameter[8].Value = model.createdBy;//CreatedBy                 
            parameter[9].Value = model.lastUpdateTime;//LastUpdateTime                 
            parameter[10].Value = model.lastUpdateBy;//LastUpdateBy                 
            parameter[11].Value = model.define1;//Define1                 
            parameter[12].Value = model.define2;//Define2            
            parameter[13].Value = model.posId;//POSId                 
            parameter[14].Value = model.exchangeDate;//ExchangeDate                 
            parameter[15].Value = model.exchangeType;//ExchangeType                 
            parameter[16].Value = model.pointValue;//PointValue                 
            parameter[17].Value = model.custId;//CustId                 
            parameter[18].Value = model.custCode;//CustCode                 
            parameter[19].Value = model.custName;//CustName  
            parameter[20].Value = model.transCode;//TransCode   
            // Returns false when no row has the given Id, because then zero rows are affected.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameter) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 删除

        /// <summary>
        /// 根据ID删除
        /// </summary>
        /// <param name="Id">主键ID</param>
        /// <returns>是否成功</returns>
        public bool Delete(string Id)
        {
            StringBuilder strSql = new StringBuilder();

            // A soft delete: the row is kept with IsDelete=1, and IsUpload is reset to 0. Rows
            // marked this way drop out of every query here that filters on IsDelete=0.
            // GetMaxExchangeNo does not filter on IsDelete, so they still count there.
            strSql.Append(" update  POS_CustExItemDetail set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameter = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameter[0].Value = Id;

            // False when no row has this Id. A row that is already deleted still matches and
            // returns true again.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameter) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region 查询

        #region 根据条件获取数据
        /// <summary>
        /// 兑换明细记录数
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter">参数</param>
        /// <returns>记录数</returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Uses the same table, join and IsDelete filter as GetListByPage. Given the same
            // strWhere and parameters, this count is the total that the paged query splits into
            // pages.
            StringBuilder strSql = new StringBuilder();
            // The LEFT JOIN keeps exchange rows whose item has no match in POS_Item. It lets
            // strWhere filter on item columns through alias B.
            strSql.Append("select count(1) FROM  POS_CustExItemDetail  A LEFT JOIN POS_Item B ON A.itemId = B.Id  ");
            strSql.Append("WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended as raw SQL right after "A.IsDelete=0 ", so it must start
                // with a connector such as " AND ". It should refer to columns through aliases A
                // and B, and any @names it uses must appear in parameter.
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0. count(1) itself returns 0 when no row matches.
            if (count == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(count);
            }
        }

        #endregion

        #region 根据条件获取数据

        /// <summary>
        /// 返回当天兑换流水单号
        /// </summary>
        /// <param name="strPOSId">POS机号</param>
        /// <returns>当天兑换记录数</returns>
        public int GetMaxExchangeNo(string strPOSId)
        {
            // Counts all rows exchanged today, optionally on one POS, with no IsDelete filter. The
            // date is bound as DbType.Date, unlike Add, which binds ExchangeDate as a 10-character
            // string.
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter("@ExchangeDate", DbType.Date),
                   new SQLiteParameter("@POSId", DbType.String,2)	};
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_CustExItemDetail WHERE  ExchangeDate=@ExchangeDate ");
            
            // DateTime.Today is midnight of the local current date, so only the date part is meant
            // to take part in the comparison.
            parameter[0].Value = DateTime.Today;
            // With a POS id, the SQL gains "AND POSId=@POSId". For example, "01" counts only
            // today's rows for that POS.
            if (!string.IsNullOrEmpty(strPOSId))
            {
                strSql.Append(" AND POSId=@POSId ");
                parameter[1].Value = strPOSId;
             }else
            {
                // Without a POS id the SQL has no @POSId, so the second slot is cleared rather
                // than left bound with no value.
                parameter[1] = null;
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (count == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(count);
            }
        }
        #endregion
        #region 分页查询

        /// <summary>
        /// 兑换明细分页查询
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter">参数</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns>数据集</returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // ExchangeName is worked out per row: ExchangeType 'A' gives '商品兑换', and every other
            // value, NULL included, gives '手动兑换'. A.* brings every detail column. B.ItemName and
            // B.ItemCode come from the joined item and are NULL when no item matches.
            strSql.Append("SELECT CASE A.ExchangeType WHEN 'A' THEN '商品兑换'  ELSE '手动兑换' END ExchangeName,A.*,B.ItemName,B.ItemCode ");
            strSql.Append("FROM POS_CustExItemDetail A LEFT JOIN POS_Item B ON A.itemId = B.Id ");
            strSql.Append("WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Same rule as GetRecordCount: raw SQL after the IsDelete filter, normally
                // starting with " AND ".
                strSql.Append(strWhere);
            }

            // pageIndex starts at 1. The offset is (pageIndex - 1) * pageSize, so pageSize 20 and
            // pageIndex 3 give "limit 20 offset 40", rows 41 to 60. Newest first, ordered by
            // createdTime, which this class writes as a 19-character string, so the sort is by
            // text.
            strSql.AppendFormat(" order by A.createdTime desc limit {0} offset {1}  ", pageSize, (pageIndex - 1) * pageSize);

            // Returns the whole DataSet. Callers normally pass its first table to DataTableToList.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
        #region DataTable转List

        /// <summary>
        /// DataTable转List
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>兑换明细集合</returns>
        public List<CustExItemDetailMaster> DataTableToList(DataTable dt)
        {
            // Always returns a list, never null. A null or empty table gives an empty list.
            List<CustExItemDetailMaster> modelList = new List<CustExItemDetailMaster>();

            #region 设置查询至表
            // Rows are read by column name, so the table must contain every column used below; a
            // missing column throws from DataRow. Tables from GetList and GetListByPage qualify
            // because both select all detail columns.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    CustExItemDetailMaster m = new CustExItemDetailMaster();
                    DataRow r = dt.Rows[i];

                    // Each DBNull column is skipped, so that field keeps the default it has in a
                    // new CustExItemDetailMaster.
                    if (r["Id"] != DBNull.Value)
                    {
                        m.id = r["Id"].ToString();
                    }
                    if (r["StoreId"] != DBNull.Value)
                    {
                        m.storeId = r["StoreId"].ToString();
                    }
                    if (r["ItemId"] != DBNull.Value)
                    {
                        m.itemId = r["ItemId"].ToString();
                    }
                    if (r["PointRuleId"] != DBNull.Value)
                    {
                        m.pointRuleId = r["PointRuleId"].ToString();
                    }
                    if (r["Remark"] != DBNull.Value)
                    {
                        m.remark = r["Remark"].ToString();
                    }
                    if (r["IsDelete"] != DBNull.Value)
                    {
                        // IsDelete and IsUpload go through DataParse.GetInt on their string form,
                        // not a direct cast, because SQLite may return them as Int64 or text.
                        m.isDelete = DataParse.GetInt(r["IsDelete"].ToString());
                    }
                    if (r["IsUpload"] != DBNull.Value)
                    {
                        m.isUpload = DataParse.GetInt(r["IsUpload"].ToString());
                    }
                    if (r["CreatedTime"] != DBNull.Value)
                    {
                        m.createdTime = r["CreatedTime"].ToString();
                    }
                    if (r["CreatedBy"] != DBNull.Value)
                    {
                        m.createdBy = r["CreatedBy"].ToString();
                    }
                    if (r["LastUpdateTime"] != DBNull.Value)
                    {
                        m.lastUpdateTime = r["LastUpdateTime"].ToString();
                    }
                    if (r["LastUpdateBy"] != DBNull.Value)
                    {
                        m.lastUpdateBy = r["LastUpdateBy"].ToString();
                    }
                    if (r["Define1"] != DBNull.Value)
                    {
                        m.define1 = r["Define1"].ToString();
                    }
                    if (r["Define2"] != DBNull.Value)
                    {
                        m.define2 = r["Define2"].ToString();
                    }
                    if (r["POSId"] != DBNull.Value)
                    {
                        m.posId = r["POSId"].ToString();
                    }
                    if (r["ExchangeDate"] != DBNull.Value)
                    {
                        // ExchangeDate keeps whatever text form the column's value has after
                        // ToString(). It is not reparsed into a date.
                        m.exchangeDate = r["ExchangeDate"].ToString();
                    }
                    if (r["ExchangeType"] != DBNull.Value)
                    {
                        m.exchangeType = r["ExchangeType"].ToString();
                    }
                    if (r["PointValue"] != DBNull.Value)
                    {
                        // PointValue is parsed from its string form with DataParse.GetDecimal.
                        m.pointValue = DataParse.GetDecimal(r["PointValue"].ToString());
                    }
                    if (r["CustId"] != DBNull.Value)
                    {
                        m.custId = r["CustId"].ToString();
                    }
                    if (r["CustCode"] != DBNull.Value)
                    {
                        m.custCode = r["CustCode"].ToString();
                    }
                    if (r["CustName"] != DBNull.Value)
                    {
                        m.custName = r["CustName"].ToString();
                    }
                    // TransCode, the extra columns written by AddDBCommand, and the ExchangeName,
                    // ItemName and ItemCode produced by GetListByPage are not copied onto the
                    // model.
                    modelList.Add(m);
                }
            }

            #endregion 设置查询至表

            return modelList;
        }
        #endregion
        #region 根据条件获取数据
        /// <summary>
        /// 根据条件获取数据集合
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameter">参数</param>
        /// <returns>数据集</returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();

            // Unlike GetListByPage, this has no join with POS_Item, no ExchangeName, no ordering
            // and no paging. It returns every non-deleted row that matches strWhere.
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_CustExItemDetail ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere goes in as raw SQL after "IsDelete=0 ". Because there is no alias here,
                // columns are named without the A. prefix that the joined queries use.
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

        }
        #endregion

        #endregion


    }
}
