/*
 * Gives the rest of the program read and write access to store records in a SQLite database:
 * mainly the POS_Store table, with side effects on POS_User, pos_store_elecsetting and
 * wp_store_payconfig. Each method builds its SQL text and binds values to named SQLiteParameter
 * objects where needed. It then hands both to the helper from
 * SQLHelper.GetInstance().GetSQLHelper(), so no connection or other state is kept here between
 * calls. Read methods return a raw DataSet, and callers pass its table to DataTableToList or
 * GetListStoreElecsetting to get entity lists. Several writes have no WHERE clause and change
 * every row of their table at once.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// Stateless data-access class for store records: it holds no fields, so each public method
    /// makes its own call through the shared SQL helper, and methods can be called in any order on
    /// any instance.
    /// </summary>
    public class StoreDAL
    {
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(StoreMaster model)
        {
            // Rewrites the editable columns of one store row matched by Id. Columns absent from
            // this SET list (CreatedTime, CreatedBy, IsSys, IsReg, RegDate, ParentId,
            // StoreVersionType, StoreType, the binding flags, StoreClearFlag, isCheckPos,
            // buyProducts, isSmsDataCheck and the image URLs) keep their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Store set ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" Disabled = @Disabled , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" StoreUserCode = @StoreUserCode , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" Define3 = @Define3 , ");
            strSql.Append(" Define4 = @Define4 , ");
            strSql.Append(" StoreName = @StoreName , ");
            strSql.Append(" Contractman = @Contractman , ");
            strSql.Append(" MobileNo = @MobileNo , ");
            strSql.Append(" ProvinceCode = @ProvinceCode , ");
            strSql.Append(" CityCode = @CityCode , ");
            strSql.Append(" RegionCode = @RegionCode , ");
            strSql.Append(" Addres = @Addres,  ");
            strSql.Append(" StoreSysCode = @StoreSysCode,  ");
            strSql.Append(" ExpiretionTime = @ExpiretionTime,  ");
            strSql.Append(" TradeType = @TradeType,  ");
            strSql.Append(" factAddress = @factAddress ");
            strSql.Append(" where Id=@Id  ");
            // Values are assigned below by array index, so adding or moving a parameter here means
            // renumbering every assignment that follows; the SQL itself ties each parameter to its
            // placeholder by name, not by position.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@Remark", DbType.String,100),
                    new SQLiteParameter("@Disabled", DbType.Int32,8),
                    new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
            new SQLiteParameter("@LastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@Define1", DbType.String,50),
                    new SQLiteParameter("@StoreUserCode", DbType.String,50),
                    new SQLiteParameter("@Define2", DbType.String,50),
                    new SQLiteParameter("@Define3", DbType.String,50),
                    new SQLiteParameter("@Define4", DbType.String,50),
                    new SQLiteParameter("@StoreName", DbType.String,50),
                    new SQLiteParameter("@Contractman", DbType.String,30),
                    new SQLiteParameter("@MobileNo", DbType.String,20),
                    new SQLiteParameter("@ProvinceCode", DbType.String,30),
                    new SQLiteParameter("@CityCode", DbType.String,30),
                    new SQLiteParameter("@RegionCode", DbType.String,30),
                    new SQLiteParameter("@Addres", DbType.String,50),
                     new SQLiteParameter("@StoreSysCode", DbType.String,50),
                     new SQLiteParameter("@ExpiretionTime", DbType.String,10),
                     new SQLiteParameter("@TradeType", DbType.String,2),
                     new SQLiteParameter("@factAddress", DbType.String,200)};
            // Index 0 is @Id even though Id appears last in the SQL text; only the order of this
            // array matters for the assignments.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.Remark;
            parameters[2].Value = model.Disabled;
            // IsDelete and IsUpload are written as 0 whatever the model holds, so every save
            // through this method leaves the row with IsDelete=0, which the list queries below
            // select.
            parameters[3].Value = 0;
            parameters[4].Value = 0;
            // LastUpdateTime comes from the caller's model and is not stamped here, unlike
            // UpStoreParentId, which takes the time from Utils.CurrentDateTimeToString.
            parameters[5].Value = model.LastUpdateTime;
            parameters[6].Value = model.LastUpdateBy;
            parameters[7].Value = model.Define1;
            parameters[8].Value = model.StoreUserCode;
            parameters[9].Value = model.Define2;
            parameters[10].Value = model.Define3;
            parameters[11].Value = model.Define4;
            parameters[12].Value = model.StoreName;
            parameters[13].Value = model.Contractman;
            parameters[14].Value = model.MobileNo;
            parameters[15].Value = model.ProvinceCode;
            parameters[16].Value = model.CityCode;
            parameters[17].Value = model.RegionCode;
            parameters[18].Value = model.Addres;
            parameters[19].Value = model.StoreSysCode;
            parameters[20].Value = model.ExpiretionTime;
            parameters[21].Value = model.TradeType;
            parameters[22].Value = model.factAddress;

            // Returns true only when the Id matched at least one row; an unknown Id updates 0
            // rows, and the method returns false.
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns one page of stores with IsDelete=0, newest first. strWhere is appended directly
        /// after "IsDelete=0 ", so it must begin with a connector such as AND, and its placeholders
        /// are filled from parameter. pageIndex counts from 1.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_Store WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Offset is (pageIndex - 1) * pageSize: pageSize 20 and pageIndex 3 give "limit 20
            // offset 40", rows 41 to 60. SQLite matches column names case-insensitively, so
            // createdTime sorts by the CreatedTime column.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Maps each row of a POS_Store result to a StoreMaster, in table order. A null or empty
        /// table gives an empty list, never null. Columns read without a Columns.Contains check
        /// must exist in the table, or the DataRow indexer throws. The guarded ones may be missing,
        /// which leaves that property at its default.
        /// </summary>
        public List<StoreMaster> DataTableToList(DataTable dt)
        {
            List<StoreMaster> modelList = new List<StoreMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];

                    StoreMaster model = new StoreMaster();
                    // A DBNull cell is skipped, so the property keeps the value StoreMaster starts
                    // with rather than being set to null or an empty string.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    // StoreSysCode must be read before yunVersionData is derived from it; a DBNull
                    // or empty code gives false.
                    if (dr["StoreSysCode"] != DBNull.Value)
                    {
                        model.StoreSysCode = dr["StoreSysCode"].ToString();
                    }
                    // A store with a cloud system code keeps its data with the cloud.
                    model.yunVersionData = !string.IsNullOrEmpty(model.StoreSysCode);
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dr["Disabled"] != DBNull.Value)
                    {
                        // Integer flags go through ToString and then DataParse.GetInt, so the
                        // column can come back from SQLite as either a number or text.
                        model.Disabled = DataParse.GetInt(dr["Disabled"].ToString());
                    }

                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dr["IsSys"] != DBNull.Value)
                    {
                        model.IsSys = DataParse.GetInt(dr["IsSys"].ToString());
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    if (dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dr["StoreUserCode"] != DBNull.Value)
                    {
                        model.StoreUserCode = dr["StoreUserCode"].ToString();
                    }
                    if (dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    if (dr["Define3"] != DBNull.Value)
                    {
                        model.Define3 = dr["Define3"].ToString();
                    }
                    if (dr["Define4"] != DBNull.Value)
                    {
                        model.Define4 = dr["Define4"].ToString();
                    }
                    if (dr["StoreName"] != DBNull.Value)
                    {
                        model.StoreName = dr["StoreName"].ToString();
                    }
                    if (dr["Contractman"] != DBNull.Value)
                    {
                        model.Contractman = dr["Contractman"].ToString();
                    }
                    if (dr["MobileNo"] != DBNull.Value)
                    {
                        model.MobileNo = dr["MobileNo"].ToString();
                    }
                    if (dr["ProvinceCode"] != DBNull.Value)
                    {
                        model.ProvinceCode = dr["ProvinceCode"].ToString();
                    }
                    if (dr["CityCode"] != DBNull.Value)
                    {
                        model.CityCode = dr["CityCode"].ToString();
                    }
                    if (dr["RegionCode"] != DBNull.Value)
                    {
                        model.RegionCode = dr["RegionCode"].ToString();
                    }
                    if (dr["Addres"] != DBNull.Value)
                    {
                        model.Addres = dr["Addres"].ToString();
                    }
                    if (dr["RegDate"] != DBNull.Value)
                    {
                        model.RegDate = dr["RegDate"].ToString();
                    }
                    if (dr["IsReg"] != DBNull.Value)
                    {
                        model.IsReg = DataParse.GetInt(dr["IsReg"].ToString());
                    }

                    // From here on, columns checked with Columns.Contains may be absent from the
                    // table, for example when the caller's SELECT lists fewer columns; the
                    // matching property then keeps its default.
                    if (dt.Columns.Contains("StoreCheckFlag") && dr["StoreCheckFlag"] != DBNull.Value)
                    {
                        model.StoreCheckFlag = dr["StoreCheckFlag"].ToString();
                    }
                    if (dt.Columns.Contains("ExpiretionTime") && dr["ExpiretionTime"] != DBNull.Value)
                    {
                        model.ExpiretionTime = dr["ExpiretionTime"].ToString(); 
                    }
        

                    // ParentId is read without a Contains check, unlike the optional columns
                    // around it, so every table passed here needs a ParentId column.
                    if (dr["ParentId"] != DBNull.Value)
                    {
                        model.ParentId = dr["ParentId"].ToString();
                    }
                    if (dt.Columns.Contains("StoreVersionType") && dr["StoreVersionType"] != DBNull.Value)
                    {
                        model.StoreVersionType = dr["StoreVersionType"].ToString();
                    }
                    if (dt.Columns.Contains("eleBindingStatus") && dr["eleBindingStatus"] != DBNull.Value)
                    {
                        model.eleBindingStatus = dr["eleBindingStatus"].ToString();
                    }

                    if (dt.Columns.Contains("meituanBindingStatus") && dr["meituanBindingStatus"] != DBNull.Value)
                    {
                        model.meituanBindingStatus = dr["meituanBindingStatus"].ToString();
                    }
                    if (dt.Columns.Contains("microBindingStatus") && dr["microBindingStatus"] != DBNull.Value)
                    {
                        model.microBindingStatus = dr["microBindingStatus"].ToString();
                    }
                    if (dt.Columns.Contains("StoreClearFlag") && dr["StoreClearFlag"] != DBNull.Value)
                    {
                        model.StoreClearFlag = dr["StoreClearFlag"].ToString();//开启清场标识 0关闭 1开启
                    }
                    if (dt.Columns.Contains("factAddress") && dr["factAddress"] != DBNull.Value)
                    {
                        model.factAddress = dr["factAddress"].ToString();
                    }
                    // The th3dChannel column fills the differently named property
                    // storeTh3dChannel; UpStoreByYun writes the same column.
                    if (dt.Columns.Contains("th3dChannel") && dr["th3dChannel"] != DBNull.Value)
                    {
                        model.storeTh3dChannel = dr["th3dChannel"].ToString();
                    }

                    // TradeType and StoreType, like ParentId, are required columns read without a
                    // Contains check.
                    if (dr["TradeType"] != DBNull.Value)
                    {
                        model.TradeType = dr["TradeType"].ToString();
                    }
                    if (dr["StoreType"] != DBNull.Value)
                    {
                        model.StoreType = dr["StoreType"].ToString();
                    }
                    if (dt.Columns.Contains("clearFlag") && dr["clearFlag"] != DBNull.Value)
                    {
                        // clearFlag is parsed to an int, while the similarly named StoreClearFlag
                        // above stays a string.
                        model.clearFlag = DataParse.GetInt(dr["clearFlag"].ToString());
                    }
                    if (dt.Columns.Contains("isCheckPos") && dr["isCheckPos"] != DBNull.Value)
                    {
                        model.isCheckPos = dr["isCheckPos"].ToString();
                    }
                    if (dt.Columns.Contains("buyProducts") && dr["buyProducts"] != DBNull.Value)
                    {
                        model.buyProducts = dr["buyProducts"].ToString();
                    }
                    if (dt.Columns.Contains("bindingStatus") && dr["bindingStatus"] != DBNull.Value)
                    {
                        model.bindingStatus = dr["bindingStatus"].ToString();
                    }
                    if (dt.Columns.Contains("isSmsDataCheck") && dr["isSmsDataCheck"] != DBNull.Value)
                    {
                        model.isSmsDataCheck = dr["isSmsDataCheck"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// Returns all stores with IsDelete=0 plus the caller's filter, in no particular order.
        /// strWhere is appended verbatim after "IsDelete=0 ", so it must start with AND, OR or
        /// ORDER BY, and its placeholders are matched from parameter.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Store ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// Same as GetList but limited to stores whose id appears as a StoreId in POS_StoreConfig.
        /// Because the filter uses IN rather than a join, a store with several config rows still
        /// appears once.
        /// </summary>
        public DataSet GetListByConfig(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM POS_Store WHERE IsDelete=0  AND id IN (SELECT StoreId FROM POS_StoreConfig) ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Marks every store row as registered and writes strRegCompany into Define1, since the
        /// statement has no WHERE clause. Returns false only when POS_Store has no rows at all.
        /// </summary>
        public bool SetStoreRegInfo(string strRegCompany)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Store set IsReg=1,Define1=@Define1; ");
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@Define1", DbType.String,50)};
            parameters[0].Value = strRegCompany;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {

                return true;
            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// Builds three statements in one string: update one store's StoreSysCode, ExpiretionTime,
        /// StoreName and IsReg; empty POS_User; then insert a single user from strUserId and
        /// strPass. The delete must come before the insert, or the new user would be removed along
        /// with the old ones. The inserted user gets no StoreId, unlike the row ActiveYunStoreInfo
        /// inserts.
        /// </summary>
        public bool RegYunStoreInfo(string StoreId, string StoreSysCode, string expiretionTime, string strUserId, string strPass, string strStoreName)
        {
            string strSql = "UPDATE POS_Store SET StoreSysCode=@StoreSysCode,ExpiretionTime=@ExpiretionTime,IsReg=1,StoreName=@StoreName Where Id=@StoreId;\r\n"
                + "                                        DELETE FROM POS_User;\r\n"
                + "                                        INSERT INTO POS_User(UserName,Password)VALUES(@UserName,@Pass); ";

            SQLiteParameter[] parameters = {
                new SQLiteParameter("@StoreId", DbType.String,50),
                new SQLiteParameter("@StoreSysCode", DbType.String,50),
                 new SQLiteParameter("@ExpiretionTime", DbType.String,50),
                 new SQLiteParameter("@UserName", DbType.String,50),
                new SQLiteParameter("@Pass", DbType.String,50),
                 new SQLiteParameter("@StoreName", DbType.String,50)};

            parameters[0].Value = StoreId;
            parameters[1].Value = StoreSysCode;
            parameters[2].Value = expiretionTime;
            parameters[3].Value = strUserId;
            parameters[4].Value = strPass;
            parameters[5].Value = strStoreName;

            // The whole multi-statement string travels as one DBSQLCommand, and its six parameters
            // are matched by name across all three statements.
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            DBSQLCommand command = new DBSQLCommand();
            command.Sql = strSql;
            command.Parameters = parameters;
            list.Add(command);

            // The result is whatever ExecuteSqlTran reports, not a row count.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);

        }
        /// <summary>
        /// 更新时间到期
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="expiretionTime"></param>
        /// <returns></returns>
        public bool UpStoreExpiretime(string StoreId, string expiretionTime)
        {
            // Changes only the expiry of one store. Any non-negative row count, including 0,
            // returns true, so callers cannot tell from the result whether StoreId matched a row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"UPDATE POS_Store SET ExpiretionTime=@ExpiretionTime Where Id=@Id;");
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@ExpiretionTime", DbType.String,50),
                new SQLiteParameter("@Id", DbType.String,50)};
            // Null arguments are bound as empty strings, so a null expiretionTime stores '' rather
            // than NULL.
            parameters[0].Value = expiretionTime ?? string.Empty;
            parameters[1].Value = StoreId ?? string.Empty;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows >= 0)
            {

                return true;
            }
            else
            {

                return false;
            }

        }

        /// <summary>
        /// Updates one store's ParentId, StoreVersionType, ExpiretionTime and isCheckPos, and
        /// stamps LastUpdateTime itself. ParentId here later drives UpdateSvStoreVersionType, which
        /// treats an empty or NULL ParentId differently from a set one.
        /// </summary>
        public bool UpStoreParentId(string StoreId, string ParentId, string StoreVersionType, string ExpiretionTime, string IsCheckPos)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"UPDATE POS_Store SET ParentId=@ParentId,StoreVersionType=@StoreVersionType,LastUpdateTime=@LastUpdateTime,ExpiretionTime=@ExpiretionTime,isCheckPos=@isCheckPos  Where Id=@Id ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@ParentId", DbType.String,50),
                    new SQLiteParameter("@StoreVersionType", DbType.String,50),
                     new SQLiteParameter("@LastUpdateTime", DbType.String,50),
                     new SQLiteParameter("@ExpiretionTime", DbType.String,10),
                      new SQLiteParameter("@isCheckPos", DbType.String,1)};

            parameters[0].Value = StoreId;
            parameters[1].Value = ParentId;
            parameters[2].Value = StoreVersionType;
            // The update time comes from Utils.CurrentDateTimeToString at call time, not from an
            // argument.
            parameters[3].Value = Utils.CurrentDateTimeToString;
            parameters[4].Value = ExpiretionTime;
            parameters[5].Value = IsCheckPos;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows >= 0)
            {

                return true;
            }
            else
            {

                return false;
            }

        }
        /// <summary>
        /// 更新三通道绑定情况
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="strEleBindingStatus"></param>
        /// <param name="strMeituanBindingStatus"></param>
        /// <param name="strMicroBindingStatus"></param>
        /// <param name="storeTh3dChannel"></param>
        /// <returns></returns>
        public bool UpStoreByYun(string StoreId, string strEleBindingStatus, string strMeituanBindingStatus, string strMicroBindingStatus, string storeTh3dChannel)
        {

            // Writes the three single-character binding-status columns and th3dChannel for one
            // store. DataTableToList reads them back into the matching properties, but only when
            // each column exists in the result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"UPDATE POS_Store SET eleBindingStatus=@eleBindingStatus,meituanBindingStatus=@meituanBindingStatus,microBindingStatus=@microBindingStatus,th3dChannel=@storeTh3dChannel  Where Id=@Id ; ");
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@Id", DbType.String,50),
                new SQLiteParameter("@eleBindingStatus", DbType.String,1),
                new SQLiteParameter("@meituanBindingStatus", DbType.String,1),
                new SQLiteParameter("@microBindingStatus", DbType.String,1),
                new SQLiteParameter("@storeTh3dChannel", DbType.String,50)};
            parameters[0].Value = StoreId;
            parameters[1].Value = strEleBindingStatus;
            parameters[2].Value = strMeituanBindingStatus;
            parameters[3].Value = strMicroBindingStatus;
            parameters[4].Value = storeTh3dChannel;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows >= 0)
            {

                return true;
            }
            else
            {

                return false;
            }

        }
        /// <summary>
        /// Replaces buyProducts for one store with the given string as is. The result is true for
        /// any non-negative count, as in UpStoreExpiretime.
        /// </summary>
        public bool UpStoreByYunBuyProducts(string StoreId, string strBuyProducts)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"UPDATE POS_Store SET buyProducts=@buyProducts  Where Id=@Id ; ");
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@Id", DbType.String,50),
                new SQLiteParameter("@buyProducts", DbType.String,50)};
            parameters[0].Value = StoreId;
            parameters[1].Value = strBuyProducts;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows >= 0)
            {

                return true;
            }
            else
            {

                return false;
            }
        }
        /// <summary>
        /// 门店绑定情况清空
        /// </summary>
        /// <returns></returns>
        public bool ClearYunStoreInfo()
        {

            // Runs two unfiltered statements. Every POS_User row gets isDelete='1' rather than
            // being deleted. Every store gets StoreSysCode NULL, so DataTableToList then yields
            // yunVersionData false, plus Define1='1' and StoreVersionType='standard'.
            // ActiveYunStoreInfo later sets StoreSysCode and Define1 again.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"UPDATE  POS_User Set isDelete='1' ; Update POS_Store set StoreSysCode=null,Define1='1',StoreVersionType='standard'; ");
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), null);
            if (rows >= 0)
            {

                return true;
            }
            else
            {

                return false;
            }

        }

        public bool ClearYunOnlinePay()//清除扫码支付相关信息
        {
            StringBuilder strSql = new StringBuilder();
            // Sets status to '0' on every wp_store_payconfig row, with no store filter; nothing
            // else in that table is changed.
            strSql.Append(@"UPDATE  wp_store_payconfig Set status='0'; ");
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), null);
            if (rows >= 0)
            {

                return true;
            }
            else
            {

                return false;
            }
        }

        /// <summary>
        /// Empties POS_User, sets StoreSysCode on every store row and clears Define1, then inserts
        /// one user tied to strStoreId. Unlike RegYunStoreInfo, it goes through ExecuteNonQuery
        /// rather than ExecuteSqlTran and leaves ExpiretionTime, IsReg and StoreName alone.
        /// </summary>
        public bool ActiveYunStoreInfo(string strUserName, string strPassword, string strStoreId, string strStoreSysCode)
        {

            StringBuilder strSql = new StringBuilder();
            // The delete runs before the insert in the same string, so the inserted user is the
            // only row left in POS_User; putting the insert first would wipe it.
            strSql.Append(@"Delete from POS_User;  Update POS_Store set StoreSysCode=@StoreSysCode,Define1=''; ");
            strSql.Append(@" INSERT INTO POS_User(UserName,Password,StoreId)VALUES(@UserName,@Password,@StoreId); ");
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@StoreSysCode", DbType.String,50),
                new SQLiteParameter("@UserName", DbType.String,50),
                new SQLiteParameter("@Password", DbType.String,50),
                new SQLiteParameter("@StoreId", DbType.String,50)};
            // Null inputs become empty strings before binding, so the store and user columns
            // receive '' rather than NULL.
            parameters[0].Value = strStoreSysCode ?? string.Empty;
            parameters[1].Value = strUserName ?? string.Empty;
            parameters[2].Value = strPassword ?? string.Empty;
            parameters[3].Value = strStoreId ?? string.Empty;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows >= 0)
            {

                return true;
            }
            else
            {

                return false;
            }

        }

        /// <summary>
        /// Writes StoreClearFlag for one store exactly as given. Returns false when no row has that
        /// id.
        /// </summary>
        public bool SetStoreClearFlag(string storeId, string storeClearFlag)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"update POS_Store set StoreClearFlag=@StoreClearFlag where id=@id ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@StoreClearFlag", DbType.String,50),
                    new SQLiteParameter("@id", DbType.String,50),
                    };

            parameters[0].Value = storeClearFlag;
            parameters[1].Value = storeId;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {

                return true;
            }
            else
            {

                return false;
            }

        }

        public bool UpStoreSmsCheck(string storeId, string flag)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"update POS_Store set isSmsDataCheck=@isSmsDataCheck where id=@id ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@isSmsDataCheck", DbType.String,1),
                    new SQLiteParameter("@id", DbType.String,50),
                    };
            // A null or empty flag is stored as "0", so this method never leaves isSmsDataCheck
            // empty.
            if (string.IsNullOrEmpty(flag))
            {
                flag = "0";
            }
            parameters[0].Value = flag;
            parameters[1].Value = storeId;
            // Returns false when no row has that id, as in SetStoreClearFlag.
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {

                return true;
            }
            else
            {

                return false;
            }

        }

        /// <summary>
        /// Reads pos_store_elecsetting with no built-in filter. strWhere follows the table name
        /// directly, so it must begin with WHERE, or be empty to return every row.
        /// </summary>
        public DataSet GetStoreElecsetting(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM pos_store_elecsetting ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Takes the first table of the DataSet, so ds must be non-null and hold at least one
        /// table, or Tables[0] throws. Every column is optional, and a missing or DBNull column
        /// leaves that property at its default. Both branches return the same list, which is empty
        /// when there are no rows.
        /// </summary>
        public List<StoreElecsetting> GetListStoreElecsetting(DataSet ds)
        {

            List<StoreElecsetting> modelList = new List<StoreElecsetting>();
            DataTable dt = ds.Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];

                    StoreElecsetting model = new StoreElecsetting();
                    if (dt.Columns.Contains("etStoreCode") && dr["etStoreCode"] != DBNull.Value)
                    {
                        model.etStoreCode = dr["etStoreCode"].ToString();
                    }
                    if (dt.Columns.Contains("etStoreName") && dr["etStoreName"] != DBNull.Value)
                    {
                        model.etStoreName = dr["etStoreName"].ToString();
                    }

                    if (dt.Columns.Contains("etStoreAddr") && dr["etStoreAddr"] != DBNull.Value)
                    {
                        model.etStoreAddr = dr["etStoreAddr"].ToString();
                    }


                    if (dt.Columns.Contains("platformType") && dr["platformType"] != DBNull.Value)
                    {
                        model.platformType = dr["platformType"].ToString();
                    }

                    // The storeId column fills the StoreId property; it is tied to a store only
                    // through this value.
                    if (dt.Columns.Contains("storeId") && dr["storeId"] != DBNull.Value)
                    {
                        model.StoreId = dr["storeId"].ToString();
                    }
                    if (dt.Columns.Contains("id") && dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    modelList.Add(model);
                }
                return modelList;
            }
            else
            {
                return modelList;
            }

        }

        /// <summary>
        /// Removes every pos_store_elecsetting row. AppendFormat gets no arguments, so the text
        /// passes through unchanged, but a brace added to this string would be parsed as a format
        /// item and throw.
        /// </summary>
        public bool DeleteStoreElecsetting()
        {

            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"Delete from pos_store_elecsetting;");
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), null);
            if (rows >= 0)
            {

                return true;
            }
            else
            {

                return false;
            }

        }

        /// <summary>
        /// 更新登陆背景图 和logo 图片url
        /// </summary>
        /// <param name="LoginImg"></param>
        /// <param name="LogoImg"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateLoginImg(string LoginImg,string LogoImg,string id)
        {
            // Stores the login background and logo image URLs for one store matched by Id, and
            // returns false if no row matched. Here @Id is the last parameter, unlike in Update,
            // so the indexes below apply only to this array.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_Store set ");
            strSql.Append(" loginImgUrl = @loginImgUrl , ");
            strSql.Append(" logoImgUrl = @logoImgUrl ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@loginImgUrl", DbType.String,100),
                    new SQLiteParameter("@logoImgUrl", DbType.String,100),
                    new SQLiteParameter("@Id", DbType.String,50)
             };
            parameters[0].Value = LoginImg;
            parameters[1].Value = LogoImg;
            parameters[2].Value = id;
          

            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Upgrades only rows with TradeType 'sv' that are still 'standard'. Rows with an empty or
        /// NULL ParentId become 'professional', and rows with any other ParentId become
        /// 'enterprise'. Example: ParentId NULL goes to professional, while ParentId 'A1' goes to
        /// enterprise. Other trade types and versions are untouched, and a second run changes
        /// nothing because no 'standard' sv rows remain.
        /// </summary>
        public bool UpdateSvStoreVersionType()
        {
            StringBuilder strSql = new StringBuilder();
            // IFNULL turns NULL into '', so both unset forms take this first branch. The two
            // conditions exclude each other, so statement order does not affect the result.
            strSql.AppendFormat(@"UPDATE  pos_store SET StoreVersionType='professional'  WHERE  TradeType='sv'  AND IFNULL(ParentId,'')='' AND StoreVersionType='standard'; ");
            strSql.AppendFormat(@" UPDATE  pos_store SET StoreVersionType='enterprise'  WHERE  TradeType='sv'  AND IFNULL(ParentId,'')<>'' AND StoreVersionType='standard';");
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), null);
            if (rows >= 0)
            {

                return true;
            }
            else
            {

                return false;
            }
        }
    }
}
