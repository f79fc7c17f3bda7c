/*
 * Reads and writes rows of the SQLite table POS_Category through the shared executor returned by
 * SQLHelper.GetInstance().GetSQLHelper(). The class holds no state: each method builds its own SQL
 * text and SQLiteParameter array, runs it or hands it back, and returns a success flag, a count, a
 * DataSet or a list of CategoryMaster. Deletion is soft, setting IsDelete to 1, and many read
 * queries add IsDelete=0 before appending the caller's strWhere fragment, whose placeholders must
 * be bound by the parameter array passed with it. DataTableToList and DtToList turn query results
 * into models: the first needs a full POS_Category row, the second only Id, CateCode and CateName.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 数据访问类:POS_Category
    /// </summary>
    public class CategoryDAL
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(CategoryMaster model)
        {
            // Inserts one row with seventeen columns. The column list, the placeholder list, the
            // parameter array and the index assignments below follow the same order, so adding or
            // removing a column means editing all four together.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_Category(");
            strSql.Append("Id,StoreId,CreatedBy,LastUpdateTime,LastUpdateBy,CateCode,CateName,PId,SortNo,IsSys,IsDelete,IsUpload,CreatedTime,IsShowFront,IsOnlineShow,OnlineSortNo,aiStatus");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@CateCode,@CateName,@PId,@SortNo,@IsSys,@IsDelete,@IsUpload,@CreatedTime,@IsShowFront,@IsOnlineShow,@OnlineSortNo,@aiStatus");
            strSql.Append(") ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),             
                    new SQLiteParameter("@StoreId", DbType.String,50),            
                    new SQLiteParameter("@CreatedBy", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,19),     
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),            
                    new SQLiteParameter("@CateCode", DbType.String,50),           
                    new SQLiteParameter("@CateName", DbType.String,50),
                    new SQLiteParameter("@PId", DbType.String,50),               
                    new SQLiteParameter("@SortNo", DbType.Int32,8),                 
                    new SQLiteParameter("@IsSys", DbType.Int32,8),                
                    new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),             
                    new SQLiteParameter("@CreatedTime", DbType.String,19),
                    new SQLiteParameter("@IsShowFront",DbType.Int32,1),
                    new SQLiteParameter("@IsOnlineShow",DbType.Int32,1),
                    new SQLiteParameter("@OnlineSortNo",DbType.Int32,8),
                    new SQLiteParameter("@aiStatus",DbType.String,1)};
            // Values are set by array position, so parameters[n] must be the nth parameter
            // declared above. A shifted index would silently write a value into the wrong column.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.CreatedBy;
            parameters[3].Value = model.LastUpdateTime;
            parameters[4].Value = model.LastUpdateBy;
            parameters[5].Value = model.CateCode;
            parameters[6].Value = model.CateName;
            parameters[7].Value = model.PId;
            parameters[8].Value = model.SortNo;
            parameters[9].Value = model.IsSys;
            // IsDelete and IsUpload are written as 0 whatever the model holds, so every new row
            // starts out visible to the IsDelete=0 queries and with IsUpload at 0.
            parameters[10].Value = 0;
            parameters[11].Value = 0;
            parameters[12].Value = model.CreatedTime;
            parameters[13].Value = model.IsShowFront;
            parameters[14].Value = model.IsOnlineShow;
            parameters[15].Value = model.OnlineSortNo;
            parameters[16].Value = model.aiStatus;

            // Returns true when the executor reports at least one affected row and false
            // otherwise. Any exception from the executor is not caught here.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
                
            }
            return false;
        }

        public DBSQLCommand AddDBSQLCommand(CategoryMaster model)
        {
            // Builds the same insert as Add but with sixteen columns, leaving out aiStatus. It
            // does not execute anything: the SQL text and the bound parameters are returned in a
            // DBSQLCommand for the caller to run.
            StringBuilder strSql = new StringBuilder();
            DBSQLCommand dbCommand = new DBSQLCommand();
            strSql.Append("insert into POS_Category(");
            strSql.Append("Id,StoreId,CreatedBy,LastUpdateTime,LastUpdateBy,CateCode,CateName,PId,SortNo,IsSys,IsDelete,IsUpload,CreatedTime,IsShowFront,IsOnlineShow,OnlineSortNo");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@CateCode,@CateName,@PId,@SortNo,@IsSys,@IsDelete,@IsUpload,@CreatedTime,@IsShowFront,@IsOnlineShow,@OnlineSortNo");
            strSql.Append(") ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),             
                    new SQLiteParameter("@StoreId", DbType.String,50),            
                    new SQLiteParameter("@CreatedBy", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,19),     
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),            
                    new SQLiteParameter("@CateCode", DbType.String,50),           
                    new SQLiteParameter("@CateName", DbType.String,50),
                    new SQLiteParameter("@PId", DbType.String,50),               
                    new SQLiteParameter("@SortNo", DbType.Int32,8),                 
                    new SQLiteParameter("@IsSys", DbType.Int32,8),                
                    new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),             
                    new SQLiteParameter("@CreatedTime", DbType.String,19),
                    new SQLiteParameter("@IsShowFront",DbType.Int32,1),
                    new SQLiteParameter("@IsOnlineShow",DbType.Int32,1),
                    new SQLiteParameter("@OnlineSortNo",DbType.Int32,8)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.CreatedBy;
            parameters[3].Value = model.LastUpdateTime;
            parameters[4].Value = model.LastUpdateBy;
            parameters[5].Value = model.CateCode;
            parameters[6].Value = model.CateName;
            parameters[7].Value = model.PId;
            parameters[8].Value = model.SortNo;
            parameters[9].Value = model.IsSys;
            // As in Add, IsDelete and IsUpload are fixed at 0 regardless of the model.
            parameters[10].Value = 0;
            parameters[11].Value = 0;
            parameters[12].Value = model.CreatedTime;
            parameters[13].Value = model.IsShowFront;
            parameters[14].Value = model.IsOnlineShow;
            parameters[15].Value = model.OnlineSortNo;
            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters= parameters;
            return dbCommand;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(CategoryMaster model)
        {
            // Overwrites only the fields listed in the SET clause and matches the row by Id.
            // StoreId, CreatedBy, CreatedTime, CateCode, PId and IsSys keep their stored values.
            // Returns false when no row has the given Id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Category set ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" CateName = @CateName,  ");
            strSql.Append(" SortNo = @SortNo,");
            strSql.Append(" IsShowFront = @IsShowFront,");
            strSql.Append(" IsUpload = @IsUpload,  ");
            strSql.Append(" IsOnlineShow = @IsOnlineShow,  ");
            strSql.Append(" OnlineSortNo = @OnlineSortNo,  ");
            strSql.Append(" aiStatus = @aiStatus  ");

            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,19),              
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),            
                    new SQLiteParameter("@CateName", DbType.String,50),
                    new SQLiteParameter("@SortNo", DbType.String,50),
                    new SQLiteParameter("@IsShowFront",DbType.Int32,1),
                    new SQLiteParameter("@IsUpload", DbType.String,50),
                    new SQLiteParameter("@IsOnlineShow",DbType.Int32,1),
                    new SQLiteParameter("@OnlineSortNo",DbType.Int32,8),
                    new SQLiteParameter("@aiStatus",DbType.String,1)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.LastUpdateTime;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.CateName;
            parameters[4].Value = model.SortNo;
            parameters[5].Value = model.IsShowFront;
            // IsUpload is written as 0 on every call here, the same value that Add and Delete
            // write, no matter what the model carries.
            parameters[6].Value = 0 ;
            parameters[7].Value = model.IsOnlineShow;
            parameters[8].Value = model.OnlineSortNo;
            parameters[9].Value = model.aiStatus;

            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateAiStatus(CategoryMaster model)
        {
            // Narrower than Update: it only touches the two audit fields, IsUpload and aiStatus.
            // Unlike Update, it takes IsUpload from the model instead of forcing it to 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Category set ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" IsUpload = @IsUpload,  ");
            strSql.Append(" aiStatus = @aiStatus  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,19),              
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),                      
                    new SQLiteParameter("@IsUpload", DbType.String,50),
                    new SQLiteParameter("@aiStatus",DbType.String,1)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.LastUpdateTime;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.IsUpload ;
            parameters[4].Value = model.aiStatus;

            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }

            return false;
        }



        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {

            // Soft delete: the row stays in the table with IsDelete=1 and IsUpload=0, so every
            // query here that filters on IsDelete=0 skips it. A second call on the same Id still
            // matches the row and still returns true.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_Category set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;

            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获得记录数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts rows that are not deleted. strWhere is appended straight after "IsDelete=0 ",
            // so it must start with a connector, for example " and PId=@PId", and its placeholders
            // must appear in parameter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_Category WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);

            // A null scalar is read as a count of 0. Any other value goes through Convert.ToInt32.
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(countValue);
            }
        }

        /// <summary>
        /// 分页获得数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Returns one page of non-deleted rows, sorted by catecode. strWhere follows the same
            // rule as in GetRecordCount.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_Category WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex counts from 1. For example, pageSize 20 with pageIndex 3 gives limit 20
            // offset 40, so rows 41 to 60. With pageIndex 1 the offset is 0.
            strSql.AppendFormat(" order by catecode asc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 转实体集合
        /// </summary>
        public List<CategoryMaster> DataTableToList(DataTable dt)
        {
            // Builds one CategoryMaster per row, in table order. A null or empty table gives an
            // empty list, never null.
            List<CategoryMaster> CategoryList = new List<CategoryMaster>();

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dtRow = dt.Rows[i];
                    CategoryMaster model = new CategoryMaster();
                    //rowline为第几行的序数，在异常显示时可以传入  
                    model.LineNo = (i + 1);
                    // Columns are read by name. A name missing from the table makes the DataRow
                    // indexer throw, so apart from the three optional columns below, the table
                    // needs every POS_Category column. A DBNull cell leaves that property at its
                    // model default.
                    if (dtRow["Id"] != DBNull.Value)
                    {
                        model.Id = dtRow["Id"].ToString();
                    }
                    if (dtRow["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dtRow["StoreId"].ToString();
                    }
                    if (dtRow["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dtRow["CreatedBy"].ToString();
                    }

                    if (dtRow["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dtRow["LastUpdateTime"].ToString();
                    }
                    if (dtRow["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dtRow["LastUpdateBy"].ToString();
                    }
                    if (dtRow["CateCode"] != DBNull.Value)
                    {
                        model.CateCode = dtRow["CateCode"].ToString();
                    }
                    if (dtRow["CateName"] != DBNull.Value)
                    {
                        model.CateName = dtRow["CateName"].ToString();
                    }
                    if (dtRow["PId"] != DBNull.Value)
                    {
                        model.PId = dtRow["PId"].ToString();
                    }
                    if (dtRow["SortNo"] != DBNull.Value)
                    {
                        // Integer columns are turned into text and then parsed by
                        // DataParse.GetInt, so the stored value can be either a number or its text
                        // form.
                        model.SortNo = DataParse.GetInt(dtRow["SortNo"].ToString());
                    }
                    if (dtRow["IsSys"] != DBNull.Value)
                    {
                        model.IsSys = DataParse.GetInt(dtRow["IsSys"].ToString());
                    }
                    if (dtRow["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(dtRow["IsDelete"].ToString());
                    }
                    if (dtRow["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(dtRow["IsUpload"].ToString());
                    }
                    if (dtRow["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dtRow["CreatedTime"].ToString();
                    }
                    if (dtRow["IsShowFront"] != DBNull.Value)
                    {
                        model.IsShowFront = DataParse.GetInt(dtRow["IsShowFront"].ToString());
                    }
                    if (dtRow["IsOnlineShow"] != DBNull.Value)
                    {
                        model.IsOnlineShow = DataParse.GetInt(dtRow["IsOnlineShow"].ToString());
                    }
                    if (dtRow["OnlineSortNo"] != DBNull.Value)
                    {
                        model.OnlineSortNo = DataParse.GetInt(dtRow["OnlineSortNo"].ToString());
                    }
                    // aiStatus, businessCode and autoDisable are checked with Columns.Contains
                    // first, so tables that lack these columns still convert. They are simply left
                    // unset.
                    if (dt.Columns.Contains("aiStatus") && dtRow["aiStatus"] != DBNull.Value)
                    {
                        model.aiStatus = dtRow["aiStatus"].ToString();
                    }

                    if (dt.Columns.Contains("businessCode") && dtRow["businessCode"] != DBNull.Value)
                    {
                        model.businessCode = dtRow["businessCode"].ToString();
                    }

                    if (dt.Columns.Contains("autoDisable") && dtRow["autoDisable"] != DBNull.Value)
                    {
                        model.autoDisable = dtRow["autoDisable"].ToString();
                    }
                    CategoryList.Add(model);
                }
            }
            return CategoryList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere,SQLiteParameter[] parameter)
        {
            // Returns all non-deleted rows plus the caller's strWhere, which must begin with a
            // connector such as " and". No ordering is applied.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Category ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public DataSet GetListPrepackaging(string strWhere, SQLiteParameter[] parameter)
        {
            // Builds the same SQL as GetList and passes strWhere and parameter through in the same
            // way.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Category ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public DataSet GetTakeWeightCates(string strWhere, SQLiteParameter[] parameter)
        {
            // The inner query collects the distinct category Ids of items that are not deleted,
            // have a five-character itemcode, have MeasureFlag 'Z' or 'S' and have STATUS '0'. The
            // outer join then fetches those categories' full rows, keeping only non-deleted ones.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT c.* ");
            strSql.Append(" FROM ( ");
            strSql.Append(" SELECT distinct  pc.Id FROM POS_Item A LEFT JOIN POS_Category pc ON A.CategoryId = pc.Id WHERE A.IsDelete = 0 AND LENGTH(itemcode) = 5 AND MeasureFlag IN('Z', 'S') AND STATUS = '0' ");
            strSql.Append(" ) a left join POS_Category c on a.id=c.id");
            strSql.Append(" WHERE IsDelete=0 ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public List<CategoryMaster> GetCateIdByName(string strWhere, SQLiteParameter[] parameter)
        {
            // Runs the same filtered select as GetList and converts the first result table with
            // DataTableToList. The caller therefore gets complete CategoryMaster objects, not just
            // Ids.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT *");
            strSql.Append(" FROM POS_Category ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return DataTableToList(SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0]);
        }

        public DataSet GetCategoryList()
        {
            // The first SELECT adds a fixed row with an empty Id and the label 全部分类 ahead of the
            // real categories. UNION also removes duplicate Id/CateName pairs. Only the Id and
            // CateName columns are returned, so this result does not fit DataTableToList.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select '' Id,'全部分类' CateName Union ");
            strSql.Append(" SELECT Id,CateName ");
            strSql.Append(" FROM POS_Category ");
            strSql.Append(" WHERE IsDelete=0 ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }

        /// <summary>
        /// 获得记录数
        /// </summary>
        public int GetCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Unlike GetRecordCount, this count has no IsDelete filter: soft-deleted rows are
            // counted unless strWhere excludes them. "1=1" lets strWhere start with " and".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_Category WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);

            if (countValue == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(countValue);
            }
        }

        public DataSet GetCategory(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns a single row holding the largest CateCode among rows with Pid=0. It includes
            // soft-deleted rows, and strWhere is appended directly after "Pid=0".
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT max(CateCode) CateCode ");
            strSql.Append(" FROM POS_Category ");
            strSql.Append(" WHERE 1=1 and Pid=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public DataSet GetCategoryParent(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns every column of rows matching strWhere, including soft-deleted ones.
            // strWhere must start with a connector because it follows "1=1".
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT  *  ");
            strSql.Append(" FROM POS_Category ");
            strSql.Append(" WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得分类下的商品数
        /// </summary>
        public int VerifyCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts items that are not deleted, each paired with its category through a LEFT
            // JOIN. Items with no matching category are counted unless strWhere tests a ca column,
            // because such a test is never true on the null side of the join.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from POS_Item  it LEFT JOIN POS_Category ca on it.CategoryId=ca.Id where it.IsDelete=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(countValue);
            }
        }

        /// <summary>
        /// 获得最大一级分类编码
        /// </summary>
        public int GetMaxCateCode()
        {
            // round(CateCode) turns the code into a number before max, so the comparison is
            // numeric. For example, the codes "9" and "10" give 10, where a text comparison would
            // pick "9". Only live top-level rows (PId=0, IsDelete=0) are considered.
            string strSql = "SELECT max(round(CateCode)),PId,CreatedTime FROM POS_Category WHERE PId=0 AND IsDelete=0;";
            object maxCodeValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
            // With no qualifying rows, max yields SQL NULL, which comes back as DBNull. Both null
            // and DBNull map to 0, so the first top-level code can be derived from 0.
            if (maxCodeValue == null || maxCodeValue == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(maxCodeValue);
            }
        }

        public DataSet GetLocalCateCode(string strWhere, SQLiteParameter[] parameter)
        {
            // Nothing follows WHERE, so strWhere must be a complete condition with no leading
            // connector, for example "CateCode=@Code". No IsDelete filter is added.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT CateCode FROM POS_Category  WHERE ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public DataSet GetPrintCateCode(string strWhere, SQLiteParameter[] parameter)
        {
            // Same rule as GetLocalCateCode: strWhere is the whole condition. Only CateCode and
            // CateName are returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT CateCode,CateName FROM POS_Category  WHERE ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public DataSet GetCateWithRecursive(string strWhere)
        {
            // strWhere here is a comma-separated list of category Ids, not a SQL fragment. An
            // empty input returns null instead of a DataSet.
            if (string.IsNullOrEmpty(strWhere))
            {
                return null;
            }

            List<SQLiteParameter> idParameters = new List<SQLiteParameter>();
            List<string> idNames = new List<string>();
            foreach (string part in strWhere.Split(','))
            {
                // Each part is trimmed of spaces, then of single or double quotes, then of spaces
                // again. For example, " 'a' ,\"b\",," yields the Ids a and b, and the empty parts
                // are skipped.
                string id = part.Trim().Trim('\'', '"').Trim();
                if (id.Length == 0)
                {
                    continue;
                }
                // Placeholders are numbered by how many Ids have been accepted so far. So a and b
                // above bind to @CateId0 and @CateId1, and skipped parts leave no gaps.
                string name = "@CateId" + idNames.Count;
                idNames.Add(name);
                SQLiteParameter idParameter = new SQLiteParameter(name, DbType.String);
                idParameter.Value = id;
                idParameters.Add(idParameter);
            }
            // If every part was blank after trimming, there is no Id to bind, and null is returned
            // just as for empty input.
            if (idNames.Count == 0)
            {
                return null;
            }

            StringBuilder strSql = new StringBuilder();
            // The recursive CTE starts from the listed Ids, then repeatedly adds rows whose PId
            // equals an Id already collected. Both steps require IsDelete=0 and IsShowFront=1, so
            // a hidden or deleted category also drops its whole subtree. UNION discards repeated
            // rows, so a PId cycle ends the recursion instead of looping. The result holds Id,
            // CateCode and CateName ordered by CateCode, the shape DtToList expects.
            strSql.Append(@"SELECT Id,CateCode,CateName FROM (
			WITH RECURSIVE Category ( Id, PId,CateCode, CateName ) AS (SELECT Id,PId,CateCode,CateName FROM POS_Category WHERE Id IN ( " + string.Join(",", idNames) + @" )  and IsDelete=0 and IsShowFront=1 UNION SELECT a.Id,a.PId,a.CateCode,a.CateName FROM POS_Category a,Category b WHERE b.id = a.pId and a.IsDelete=0 and a.IsShowFront=1 ) SELECT Id,PId,CateCode,CateName FROM Category ) dd order by CateCode");

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), idParameters.ToArray());
        }
        public List<CategoryMaster> DtToList(DataTable dt)
        {
            // Lighter counterpart of DataTableToList that reads only Id, CateCode and CateName. It
            // suits results such as GetCateWithRecursive's that lack the other columns. LineNo is
            // again the 1-based row position, and a null or empty table yields an empty list.
            List<CategoryMaster> CategoryList = new List<CategoryMaster>();

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dtRow = dt.Rows[i];
                    CategoryMaster model = new CategoryMaster();
                    //rowline为第几行的序数，在异常显示时可以传入  
                    model.LineNo = (i + 1);
                    if (dtRow["Id"] != DBNull.Value)
                    {
                        model.Id = dtRow["Id"].ToString();
                    }                   
                    if (dtRow["CateCode"] != DBNull.Value)
                    {
                        model.CateCode = dtRow["CateCode"].ToString();
                    }
                    if (dtRow["CateName"] != DBNull.Value)
                    {
                        model.CateName = dtRow["CateName"].ToString();
                    }
                    
                    CategoryList.Add(model);
                }
            }
            return CategoryList;
        }

        #endregion  ExtensionMethod
    }
}
