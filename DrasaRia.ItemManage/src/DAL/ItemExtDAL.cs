/*
 * Builds parameterized SQLite commands that write rows of POS_ItemExt, an extension table keyed by
 * item Id, and reads those rows back as ItemExtMaster objects. The write methods only assemble a
 * DBSQLCommand from its Sql text and parameter array, and running it is left to the caller.
 * GetRecordCount and GetItemExt instead query at once through the SQLHelper singleton. Full-row
 * writes come in three forms: replace, plain insert, and insert-if-missing-then-update. Narrower
 * methods set only a print-setting column or one caller-named column. Tables returned by
 * GetItemExt can be handed to DataTableToList, which maps whichever columns are present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// Holds no fields: each method builds its own StringBuilder and parameters, so a single
    /// instance can serve many calls.
    /// </summary>
    public  class ItemExtDAL
    {        
        /// <summary>
        /// Uses REPLACE INTO, so this acts as an upsert. In SQLite a row that conflicts on a unique
        /// key is deleted and the new row inserted, so every column of the old row takes the values
        /// given here. isUpload is forced to 0 and isDefault to 1, whatever the model holds.
        /// </summary>
        public DBSQLCommand Add(ItemExtMaster model)
        {
            DBSQLCommand dbsqlCommand = new DBSQLCommand();


            StringBuilder strSql = new StringBuilder();
            strSql.Append("REPLACE INTO POS_ItemExt(");
            strSql.Append("Id,StoreId,component,grade,plusMaterial,userDefined1,userDefined2,userDefined3,userDefined4,userDefined5,grossWeight,isUpload,isDefault,printKitSeting,printLabSeting,dynamicAttr");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@component,@grade,@plusMaterial,@userDefined1,@userDefined2,@userDefined3,@userDefined4,@userDefined5,@grossWeight,@isUpload,@isDefault,@printKitSeting,@printLabSeting,@dynamicAttr");
            strSql.Append(") ");

            // The Value assignments below index this array by position, so the order here must
            // stay in step with them: index 10 is @grossWeight, 11 is @isUpload and 15 is
            // @dynamicAttr. The sizes are hints attached to each parameter.
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                    new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@component", DbType.String,50),
                    new SQLiteParameter("@grade", DbType.String,50),
                    new SQLiteParameter("@plusMaterial", DbType.String,50),
                    new SQLiteParameter("@userDefined1", DbType.String,50),
                    new SQLiteParameter("@userDefined2", DbType.String,50),
                    new SQLiteParameter("@userDefined3", DbType.String,50),
                    new SQLiteParameter("@userDefined4", DbType.String,50),
                    new SQLiteParameter("@userDefined5", DbType.String,50),
                    new SQLiteParameter("@grossWeight", DbType.Decimal,8),
                    new SQLiteParameter("@isUpload", DbType.Int32,8),
                    new SQLiteParameter("@isDefault", DbType.Int32,8),
                    new SQLiteParameter("@printKitSeting", DbType.String,200),
                    new SQLiteParameter("@printLabSeting", DbType.String,200),
                    new SQLiteParameter("@dynamicAttr", DbType.String,2000)};
            parameter[0].Value = model.Id;
            parameter[1].Value = model.StoreId;
            parameter[2].Value = model.component;
            parameter[3].Value = model.grade;
            parameter[4].Value = model.plusMaterial;
            parameter[5].Value = model.userDefined1;
            parameter[6].Value = model.userDefined2;
            parameter[7].Value = model.userDefined3;
            parameter[8].Value = model.userDefined4;
            parameter[9].Value = model.userDefined5;
            parameter[10].Value = model.grossWeight;
            // These are constants, not model fields, so a row written by this method always starts
            // with isUpload 0 and isDefault 1.
            parameter[11].Value = 0;
            parameter[12].Value = 1;
            parameter[13].Value = model.printKitSeting;
            parameter[14].Value = model.printLabSeting;
            parameter[15].Value = model.dynamicAttr;
            // Nothing reaches the database here; the caller must execute Sql with Parameters.
            dbsqlCommand.Sql = strSql.ToString();
            dbsqlCommand.Parameters = parameter;
            return dbsqlCommand;
        }

        /// <summary>
        /// Writes the same columns and values as Add, but as a plain INSERT. A row that breaks a
        /// unique constraint makes execution fail instead of replacing the stored row.
        /// </summary>
        public DBSQLCommand AddExet(ItemExtMaster model)
        {

            DBSQLCommand dbsqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("INSERT INTO POS_ItemExt(");
            strSql.Append("Id,StoreId,component,grade,plusMaterial,userDefined1,userDefined2,userDefined3,userDefined4,userDefined5,grossWeight,isUpload,isDefault,printKitSeting,printLabSeting,dynamicAttr");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@component,@grade,@plusMaterial,@userDefined1,@userDefined2,@userDefined3,@userDefined4,@userDefined5,@grossWeight,@isUpload,@isDefault,@printKitSeting,@printLabSeting,@dynamicAttr");
            strSql.Append(") ");


            SQLiteParameter[] parameter = new SQLiteParameter[]{
                    new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@component", DbType.String,50),
                    new SQLiteParameter("@grade", DbType.String,50),
                    new SQLiteParameter("@plusMaterial", DbType.String,50),
                    new SQLiteParameter("@userDefined1", DbType.String,50),
                    new SQLiteParameter("@userDefined2", DbType.String,50),
                    new SQLiteParameter("@userDefined3", DbType.String,50),
                    new SQLiteParameter("@userDefined4", DbType.String,50),
                    new SQLiteParameter("@userDefined5", DbType.String,50),
                    new SQLiteParameter("@grossWeight", DbType.Decimal,8),
                    new SQLiteParameter("@isUpload", DbType.Int32,8),
                    new SQLiteParameter("@isDefault", DbType.Int32,8),
                    new SQLiteParameter("@printKitSeting", DbType.String,200),
                    new SQLiteParameter("@printLabSeting", DbType.String,200),
                    new SQLiteParameter("@dynamicAttr", DbType.String,2000)};
            parameter[0].Value = model.Id;
            parameter[1].Value = model.StoreId;
            parameter[2].Value = model.component;
            parameter[3].Value = model.grade;
            parameter[4].Value = model.plusMaterial;
            parameter[5].Value = model.userDefined1;
            parameter[6].Value = model.userDefined2;
            parameter[7].Value = model.userDefined3;
            parameter[8].Value = model.userDefined4;
            parameter[9].Value = model.userDefined5;
            parameter[10].Value = model.grossWeight;
            parameter[11].Value = 0;
            parameter[12].Value = 1;
            parameter[13].Value = model.printKitSeting;
            parameter[14].Value = model.printLabSeting;
            parameter[15].Value = model.dynamicAttr;
             
            dbsqlCommand.Sql = strSql.ToString();
            dbsqlCommand.Parameters = parameter;
            return dbsqlCommand;
        }

        /// <summary>
        /// Puts two statements in one command text, run in order. The first creates a stub row,
        /// copying Id and StoreId from POS_Item, when that item has IsSys=0 and no undeleted
        /// POS_Itemext row has this Id. The second then overwrites every field. The insert has to
        /// come first; otherwise an item without an extension row would be updated zero times.
        /// </summary>
        public DBSQLCommand UpdateExet(ItemExtMaster model)
        {
            DBSQLCommand dbsqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Both statements share @Id. If POS_Item holds no matching non-system item, nothing is
            // inserted and the UPDATE only changes a row that already exists.
            strSql.Append("INSERT INTO POS_Itemext(id,StoreId) SELECT Id,StoreId FROM POS_Item WHERE IsSys=0 AND Id=@Id AND (SELECT count(*)  FROM POS_Itemext WHERE isDelete=0 AND Id=@Id)<=0;");
            strSql.Append("UPDATE POS_ItemExt ");
            strSql.Append("SET StoreId=@StoreId,");
            strSql.Append("component=@component,");
            strSql.Append("grade=@grade,");
            strSql.Append("plusMaterial=@plusMaterial, ");
            strSql.Append("userDefined1=@userDefined1, ");
            strSql.Append("userDefined2=@userDefined2, ");
            strSql.Append("userDefined3=@userDefined3, ");
            strSql.Append("userDefined4=@userDefined4, ");
            strSql.Append("userDefined5=@userDefined5, ");
            strSql.Append("grossWeight=@grossWeight, ");
            strSql.Append("isUpload=@isUpload, ");
            strSql.Append("isDefault=@isDefault, ");
            strSql.Append("printKitSeting=@printKitSeting, ");
            strSql.Append("printLabSeting=@printLabSeting, ");
            strSql.Append("dynamicAttr=@dynamicAttr");
             // Only Id selects the row, and StoreId is overwritten with the model's value along
             // with the rest.
             strSql.Append(" where Id=@Id");

            SQLiteParameter[] parameter = new SQLiteParameter[]{
                    new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@component", DbType.String,50),
                    new SQLiteParameter("@grade", DbType.String,50),
                    new SQLiteParameter("@plusMaterial", DbType.String,50),
                    new SQLiteParameter("@userDefined1", DbType.String,50),
                    new SQLiteParameter("@userDefined2", DbType.String,50),
                    new SQLiteParameter("@userDefined3", DbType.String,50),
                    new SQLiteParameter("@userDefined4", DbType.String,50),
                    new SQLiteParameter("@userDefined5", DbType.String,50),
                    new SQLiteParameter("@grossWeight", DbType.Decimal,8),
                    new SQLiteParameter("@isUpload", DbType.Int32,8),
                    new SQLiteParameter("@isDefault", DbType.Int32,8),
                    new SQLiteParameter("@printKitSeting", DbType.String,200),
                    new SQLiteParameter("@printLabSeting", DbType.String,200),
                    new SQLiteParameter("@dynamicAttr", DbType.String,2000)
            };
            parameter[0].Value = model.Id;
            parameter[1].Value = model.StoreId;
            parameter[2].Value = model.component;
            parameter[3].Value = model.grade;
            parameter[4].Value = model.plusMaterial;
            parameter[5].Value = model.userDefined1;
            parameter[6].Value = model.userDefined2;
            parameter[7].Value = model.userDefined3;
            parameter[8].Value = model.userDefined4;
            parameter[9].Value = model.userDefined5;
            parameter[10].Value = model.grossWeight;
            // As in Add, every call resets isUpload to 0 and sets isDefault to 1.
            parameter[11].Value = 0;
            parameter[12].Value = 1;
            parameter[13].Value = model.printKitSeting;
            parameter[14].Value = model.printLabSeting;
            parameter[15].Value = model.dynamicAttr;
            dbsqlCommand.Sql = strSql.ToString();
            dbsqlCommand.Parameters = parameter;
            return dbsqlCommand;
        }

        #region //套打
        /// <summary>
        /// First ensures that every undeleted, non-system POS_Item has a POS_Itemext row. It then
        /// updates with printKitSeting as the SET content. printKitSeting is appended verbatim
        /// rather than bound, so it has to be a complete assignment of column name, '=' and value.
        /// </summary>
        public DBSQLCommand addExt(string Id, string StoreId, string printKitSeting)
        {
            DBSQLCommand dbsqlCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
                // The backfill covers all items, not only those under the given Id, because NOT IN
                // compares against every existing ext id.
                strSql.Append("INSERT INTO POS_Itemext(id,StoreId) SELECT Id,StoreId FROM POS_Item WHERE IsSys=0 AND isDelete=0 AND Id NOT in (SELECT id FROM POS_Itemext);");
                //更新
                strSql.Append("update POS_Itemext set ");
                if (!string.IsNullOrEmpty(printKitSeting))
                {
                    strSql.AppendFormat("{0}",printKitSeting );
                }
                // Every row that the update reaches is marked IsUpload=0.
                strSql.Append(",IsUpload=0");
                // When Id is null or empty, no WHERE clause is added, so the update applies to
                // every POS_Itemext row. Otherwise it targets rows whose item has spuid equal to
                // Id.
                if (Id != null && !string.IsNullOrEmpty(Id))
                {
                    strSql.Append(" where ID in(select Id From pos_item where spuid=@Id)");
                    parameter.Add(new SQLiteParameter("@Id", Id));
                }
            dbsqlCommand.Sql = strSql.ToString();
            dbsqlCommand.Parameters = parameter.ToArray();
            return dbsqlCommand;
        }
        #endregion

        #region //重打标签
        //打印新标签 operation=0是insert，1=update
        public DBSQLCommand addReExt(int operation, string Id, string StoreId,string field,string fieldValue)
        {
            // Writes one caller-named column for a single Id. An operation of 0 or below,
            // negatives included, inserts a new row with id, storeId and that column. Any higher
            // value updates the column and resets IsUpload. The column name goes through
            // QuoteIdentifier, and the value is always bound as @fieldValue.
            DBSQLCommand dbsqlCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            List<SQLiteParameter> listParameters = new List<SQLiteParameter>();
            if (operation<=0)
            {
                //插入的方式
                strSql.Append(string.Format("insert into POS_Itemext(id,storeId,{0})  values(@Id,@StoreId,@fieldValue) ", QuoteIdentifier(field)));
                // The insert branch passes a null Id, StoreId or fieldValue through unchanged. The
                // update branch below swaps nulls for empty strings.
                SQLiteParameter[] parameter = new SQLiteParameter[] {
                new SQLiteParameter("@Id", DbType.String,50), 
                new SQLiteParameter("@StoreId", DbType.String,50),
                new SQLiteParameter("@fieldValue", DbType.String,2000)
                 };
                parameter[0].Value = Id;
                parameter[1].Value = StoreId;
                parameter[2].Value = fieldValue;
                // This branch sets no IsUpload, so the new row gets whatever default the table
                // gives that column.
                dbsqlCommand.Parameters = parameter.ToArray();
            }
            else
            {
                //更新
                strSql.Append("update POS_Itemext set ");
                // The quoted name stops a caller-supplied column from being read as SQL syntax;
                // the value is never spliced into the text.
                strSql.AppendFormat("{0}", QuoteIdentifier(field));
                strSql.Append("=@fieldValue");
                listParameters.Add(new SQLiteParameter("@fieldValue", fieldValue ?? string.Empty));
                strSql.Append(",IsUpload=0");
                // Only the row whose id equals Id is touched. A null Id becomes '' and matches
                // only a row with an empty id.
                strSql.Append(" where id=@Id");
                listParameters.Add(new SQLiteParameter("@Id", Id ?? string.Empty));
                dbsqlCommand.Parameters = listParameters.ToArray();
            }

            dbsqlCommand.Sql = strSql.ToString();
           

            return dbsqlCommand;
        }

        /// <summary>
        /// Turns a name into a double-quoted SQLite identifier, doubling each embedded quote so the
        /// name cannot close the quoting early. For example a"b becomes "a""b", and null becomes
        /// "".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }

        #endregion

        #region 码托
        /// <summary>
        /// Writes only the label print setting, via REPLACE INTO. SQLite's REPLACE deletes the
        /// conflicting row before inserting, so an existing row's other columns (component, grade,
        /// userDefined1 to 5, dynamicAttr, printKitSeting) are not kept and fall back to their
        /// defaults. isUpload is set to 0 and isDefault to 1.
        /// </summary>
        public DBSQLCommand addLabExt(string Id, string StoreId, string printLabSeting)
        {
            DBSQLCommand dbsqlCommand = new DBSQLCommand();


            StringBuilder strSql = new StringBuilder();

            strSql.Append("REPLACE INTO POS_ItemExt(");
            strSql.Append("Id,StoreId,isUpload,isDefault,printLabSeting");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@isUpload,@isDefault,@printLabSeting");
            strSql.Append(") ");


            SQLiteParameter[] parameter = new SQLiteParameter[] {
                    new SQLiteParameter("@Id", DbType.String,50), 
                    new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@isUpload", DbType.Int32,8),
                    new SQLiteParameter("@isDefault", DbType.Int32,8), 
                    new SQLiteParameter("@printLabSeting", DbType.String,200)};
            parameter[0].Value = Id;
            parameter[1].Value = StoreId;
            parameter[2].Value = 0;
            parameter[3].Value = 1;
            parameter[4].Value = printLabSeting;
            dbsqlCommand.Sql = strSql.ToString();
            dbsqlCommand.Parameters = parameter;
            return dbsqlCommand;
        }

        #endregion
                
        /// <summary>
        /// Updates the core fields and takes IsUpload from the model, unlike the other writers,
        /// which force 0. isDefault, printKitSeting, printLabSeting and dynamicAttr keep their
        /// stored values. If no row has model.Id, nothing changes and no row is created.
        /// </summary>
        public DBSQLCommand Update(ItemExtMaster model)
        {
            DBSQLCommand dbsqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_ItemExt set ");            
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" component = @component , ");
            strSql.Append(" grade = @grade , ");
            strSql.Append(" plusMaterial = @plusMaterial , ");
            strSql.Append(" userDefined1 = @userDefined1 , ");
            strSql.Append(" userDefined2 = @userDefined2 , ");
            strSql.Append(" userDefined3 = @userDefined3 , ");
            strSql.Append(" userDefined4 = @userDefined4 , ");
            strSql.Append(" userDefined5 = @userDefined5 , ");
            strSql.Append(" grossWeight = @grossWeight , ");
            strSql.Append(" IsUpload = @IsUpload ");
            strSql.Append(" where Id=@Id  ");

            // Twelve parameters whose positions must match the index assignments below: 0 is @Id
            // and 11 is @IsUpload.
            SQLiteParameter[] parameter = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50) , 
                    new SQLiteParameter("@StoreId", DbType.String,50) ,
                    new SQLiteParameter("@component", DbType.String,50),
                    new SQLiteParameter("@grade", DbType.String,50),
                    new SQLiteParameter("@plusMaterial", DbType.String,50),
                    new SQLiteParameter("@userDefined1", DbType.String,50) , 
                    new SQLiteParameter("@userDefined2", DbType.String,50) , 
                    new SQLiteParameter("@userDefined3", DbType.String,50) , 
                    new SQLiteParameter("@userDefined4", DbType.String,50) , 
                    new SQLiteParameter("@userDefined5", DbType.String,50) , 
                    new SQLiteParameter("@grossWeight", DbType.Decimal,8) , 
                    new SQLiteParameter("@IsUpload", DbType.Int32,8)              };
            parameter[0].Value = model.Id;
            parameter[1].Value = model.StoreId;
            parameter[2].Value = model.component;
            parameter[3].Value = model.grade;
            parameter[4].Value = model.plusMaterial;
            parameter[5].Value = model.userDefined1;
            parameter[6].Value = model.userDefined2;
            parameter[7].Value = model.userDefined3;
            parameter[8].Value = model.userDefined4;
            parameter[9].Value = model.userDefined5;
            parameter[10].Value = model.grossWeight;
            parameter[11].Value = model.IsUpload;
            dbsqlCommand.Sql = strSql.ToString();
            dbsqlCommand.Parameters = parameter;         
            return dbsqlCommand;
           
        }

        /// <summary>
        /// Runs the query at once and returns how many POS_Itemext rows carry this id. A null id is
        /// sent as an empty string, and a null scalar result maps to 0.
        /// </summary>
        public int GetRecordCount(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_Itemext WHERE id=@id ");
            SQLiteParameter[] parameter = new SQLiteParameter[] { new SQLiteParameter("@id", id ?? string.Empty) };
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                // SQLite returns count(1) as a 64-bit integer, so Convert.ToInt32 narrows it.
                return Convert.ToInt32(countValue);
            }
        }

        public DataSet GetItemExt(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT *FROM  POS_Itemext ");
            strSql.Append(" WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
        }       

        /// <summary>
        /// Converts each row into an ItemExtMaster. A null or empty table yields an empty list,
        /// never null. Only Id is read without first checking that the column exists, so the table
        /// must have an Id column. Every other field is set only when its column is present and not
        /// NULL, and otherwise keeps the model's default. This lets joins or partial selections be
        /// mapped.
        /// </summary>
        public List<ItemExtMaster> DataTableToList(DataTable dt)
        {
            List<ItemExtMaster> modelList = new List<ItemExtMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {              
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    ItemExtMaster model = new ItemExtMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dt.Columns.Contains("StoreId"))
                    {
                        if (dr["StoreId"] != DBNull.Value)
                        {
                            model.StoreId = dr["StoreId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("dynamicAttr"))
                    {
                        if (dr["dynamicAttr"] != DBNull.Value)
                        {
                            model.dynamicAttr = dr["dynamicAttr"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsUpload"))
                    {
                        if (dr["IsUpload"] != DBNull.Value)
                        {
                            model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                        }
                    }
                    // These first reads skip the NULL check, and DBNull's ToString() gives an
                    // empty string. The later checked blocks skip NULLs and leave that value in
                    // place, so a NULL grade or plusMaterial ends up as '' rather than the model
                    // default.
                    if (dt.Columns.Contains("grade") && dt.Columns.Contains("grade"))
                    {
                        model.grade = dr["grade"].ToString();
                    }
                    if (dt.Columns.Contains("plusMaterial") && dt.Columns.Contains("plusMaterial"))
                    {
                        model.plusMaterial = dr["plusMaterial"].ToString();
                    }
                    
                    if (dt.Columns.Contains("component"))
                    {
                        if (dr["component"] != DBNull.Value)
                        {
                            model.component = dr["component"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("grade"))
                    {
                        if (dr["grade"] != DBNull.Value)
                        {
                            model.grade = dr["grade"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("plusMaterial"))
                    {
                        if (dr["plusMaterial"] != DBNull.Value)
                        {
                            model.plusMaterial = dr["plusMaterial"].ToString();
                        }
                    }                    
                    if (dt.Columns.Contains("userDefined1"))
                    {
                        if (dr["userDefined1"] != DBNull.Value)
                        {
                            model.userDefined1 = dr["userDefined1"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("userDefined2"))
                    {
                        if (dr["userDefined2"] != DBNull.Value)
                        {
                            model.userDefined2 = dr["userDefined2"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("userDefined3"))
                    {
                        if (dr["userDefined3"] != DBNull.Value)
                        {
                            model.userDefined3 = dr["userDefined3"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("userDefined4"))
                    {
                        if (dr["userDefined4"] != DBNull.Value)
                        {
                            model.userDefined4 = dr["userDefined4"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("userDefined5"))
                    {
                        if (dr["userDefined5"] != DBNull.Value)
                        {
                            model.userDefined5 = dr["userDefined5"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("grossWeight"))
                    {
                        if (dr["grossWeight"] != DBNull.Value)
                        {
                            // GetDecimal receives the column text and 3 as its second argument.
                            model.grossWeight = DataParse.GetDecimal(dr["grossWeight"].ToString(), 3);
                        }
                    }
                    // No method here writes lyRate or shoppeId, so they are filled only when the
                    // source query supplies those columns.
                    if (dt.Columns.Contains("lyRate"))
                    {
                        if (dr["lyRate"] != DBNull.Value)
                        {
                            model.lyRate = dr["lyRate"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("shoppeId"))
                    {
                        if (dr["shoppeId"] != DBNull.Value)
                        {
                            model.shoppeId = dr["shoppeId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("printKitSeting"))
                    {
                        if (dr["printKitSeting"] != DBNull.Value)
                        {
                            model.printKitSeting = dr["printKitSeting"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("printLabSeting"))
                    {
                        if (dr["printLabSeting"] != DBNull.Value)
                        {
                            model.printLabSeting = dr["printLabSeting"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("isDefault"))
                    {
                        if (dr["isDefault"] != DBNull.Value)
                        {
                            model.isDefault = DataParse.GetInt(dr["isDefault"].ToString());
                        }
                    }
                    // Rows are appended in table order, so the list keeps the query's row order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
    }
}
