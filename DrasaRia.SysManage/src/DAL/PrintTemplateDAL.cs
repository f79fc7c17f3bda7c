/*
 * Reads and writes print-template rows in the SQLite table POS_PrintTemplate, and store front
 * print settings in pos_store_frontprintsetting. Add and the template Update only build a
 * DBSQLCommand holding SQL text and named parameters, and the caller runs it. Delete,
 * ChangeEnglishTitle, the settings Update and every query run at once through the shared SQLHelper
 * instance. Deletion is soft: Delete sets IsDelete=1, and GetRecordCount, GetListByPage and
 * GetList only see rows with IsDelete=0. Query results come back as DataSets, and DataTableToList
 * and StoreFrontprintsettingToList turn them into entity lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

using DrasaRia.TData;
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// Holds no state of its own; each method builds its SQL afresh on every call, so one instance
    /// can serve any number of calls.
    /// </summary>
    public class PrintTemplateDAL
    {
        /// <summary>
        /// Builds a parameterised insert of one template row over 31 columns but does not run it;
        /// the caller executes the returned DBSQLCommand. Columns that only Update writes, such as
        /// IsBold, PageWidth, TagRows or YkVSize, are not part of this insert.
        /// </summary>
        public DBSQLCommand Add(DrasaRia.SysManage.Entity.PrintTemplateMaster model)
        {
            DBSQLCommand dbSqlCommand = new DBSQLCommand();
            // The column list and the @-name list that follows must keep the same order and
            // length, because each column takes the value at the matching position in the values
            // clause.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_PrintTemplate(");
            strSql.Append("Id,StoreId,DocType,ItemNo,LineNo,ContentType,ContentName,ContentRemark,SrcContent,FixedMode,IsLineHead,IsEditContent,Content,IsEditFontSize,FontSize,IsEditTextAlign,TextAlign,IsEditWidth,WidthPercent,HeightPercent,IsEditWrap,IsWrap,IsEditPrint,IsPrint,IsEditXY,X,Y,IsDelete,IsUpload,LastUpdateTime,LastUpdateBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@DocType,@ItemNo,@LineNo,@ContentType,@ContentName,@ContentRemark,@SrcContent,@FixedMode,@IsLineHead,@IsEditContent,@Content,@IsEditFontSize,@FontSize,@IsEditTextAlign,@TextAlign,@IsEditWidth,@WidthPercent,@HeightPercent,@IsEditWrap,@IsWrap,@IsEditPrint,@IsPrint,@IsEditXY,@X,@Y,@IsDelete,@IsUpload,@LastUpdateTime,@LastUpdateBy");
            strSql.Append(") ");

            // Values are placed by position through the running index i below, so this array's
            // order must match the assignment order exactly; adding a parameter here without a
            // matching assignment shifts every later value onto the wrong name.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,100),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@DocType", DbType.String,10),
					new SQLiteParameter("@ItemNo", DbType.Int32,8),
					new SQLiteParameter("@LineNo", DbType.Int32,8),
					new SQLiteParameter("@ContentType", DbType.Int32,8),
					new SQLiteParameter("@ContentName", DbType.String),
					new SQLiteParameter("@ContentRemark", DbType.String),
					new SQLiteParameter("@SrcContent", DbType.String),
					new SQLiteParameter("@FixedMode", DbType.Int32,8),
					new SQLiteParameter("@IsLineHead", DbType.Int32,8),
					new SQLiteParameter("@IsEditContent", DbType.Int32,8),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@IsEditFontSize", DbType.Int32,8),
					new SQLiteParameter("@FontSize", DbType.Int32,8),
					new SQLiteParameter("@IsEditTextAlign", DbType.Int32,8),
					new SQLiteParameter("@TextAlign", DbType.Int32,8),
					new SQLiteParameter("@IsEditWidth", DbType.Int32,8),
					new SQLiteParameter("@WidthPercent", DbType.Int32,8),
					new SQLiteParameter("@HeightPercent", DbType.Int32,8),
					new SQLiteParameter("@IsEditWrap", DbType.Int32,8),
					new SQLiteParameter("@IsWrap", DbType.Int32,8),
					new SQLiteParameter("@IsEditPrint", DbType.Int32,8),
					new SQLiteParameter("@IsPrint", DbType.Int32,8),
					new SQLiteParameter("@IsEditXY", DbType.Int32),
					new SQLiteParameter("@X", DbType.Decimal),
					new SQLiteParameter("@Y", DbType.Decimal),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50)};
            // i runs from 0 to 30, one step per parameter; after the last assignment it equals 31,
            // the array length.
            int i = 0;
            parameters[i++].Value = model.Id;
            parameters[i++].Value = model.StoreId;
            parameters[i++].Value = model.DocType;
            parameters[i++].Value = model.ItemNo;
            parameters[i++].Value = model.LineNo;
            parameters[i++].Value = model.ContentType;
            parameters[i++].Value = model.ContentName;
            parameters[i++].Value = model.ContentRemark;
            parameters[i++].Value = model.SrcContent;
            parameters[i++].Value = model.FixedMode;
            parameters[i++].Value = model.IsLineHead;
            parameters[i++].Value = model.IsEditContent;
            parameters[i++].Value = model.Content;
            parameters[i++].Value = model.IsEditFontSize;
            parameters[i++].Value = model.FontSize;
            parameters[i++].Value = model.IsEditTextAlign;
            parameters[i++].Value = model.TextAlign;
            parameters[i++].Value = model.IsEditWidth;
            parameters[i++].Value = model.WidthPercent;
            parameters[i++].Value = model.HeightPercent;
            parameters[i++].Value = model.IsEditWrap;
            parameters[i++].Value = model.IsWrap;
            parameters[i++].Value = model.IsEditPrint;
            parameters[i++].Value = model.IsPrint;
            parameters[i++].Value = model.IsEditXY;
            // X and Y are bound as Decimal, unlike the Int32 layout fields around them.
            parameters[i++].Value = model.X;
            parameters[i++].Value = model.Y;
            parameters[i++].Value = model.IsDelete;
            parameters[i++].Value = model.IsUpload;
            parameters[i++].Value = model.LastUpdateTime;
            parameters[i++].Value = model.LastUpdateBy;

            dbSqlCommand.Sql = strSql.ToString();
            dbSqlCommand.Parameters = parameters;

            return dbSqlCommand;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(DrasaRia.SysManage.Entity.PrintTemplateMaster model)
        {
            // Like Add, returns the command without running it. It rewrites 25 columns of the row
            // whose Id matches and leaves StoreId, DocType, ItemNo, LineNo, ContentType,
            // ContentName, FixedMode, IsLineHead and the IsEdit flags as they are.
            DBSQLCommand dbSqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_PrintTemplate set ");
            strSql.Append(" ContentRemark = @ContentRemark , ");
            strSql.Append(" Content = @Content , ");
            strSql.Append(" FontSize = @FontSize , ");
            strSql.Append(" TextAlign = @TextAlign , ");
            strSql.Append(" WidthPercent = @WidthPercent , ");
            strSql.Append(" HeightPercent = @HeightPercent , ");
            strSql.Append(" IsWrap = @IsWrap , ");
            strSql.Append(" IsPrint = @IsPrint , ");
            strSql.Append(" X = @X , ");
            strSql.Append(" Y = @Y ,");
            strSql.Append(" isDelete = @isDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy, ");
            strSql.Append(" IsBold = @IsBold, ");
            strSql.Append(" SrcContent = @SrcContent, ");
            strSql.Append(" IsPrintTitleName = @IsPrintTitleName, ");
            strSql.Append(" PageWidth = @PageWidth, ");
            strSql.Append(" PageHeight = @PageHeight, ");
            strSql.Append(" TagRows = @TagRows, ");
            strSql.Append(" TagCols = @TagCols, ");
            strSql.Append(" LabelGap = @LabelGap, ");
            strSql.Append(" YkHSize = @YkHSize, ");
            strSql.Append(" YkVSize = @YkVSize, ");
            // The last assignment has no trailing comma; a column added after it needs the comma
            // moved so the SQL stays valid.
            strSql.Append(" CodeBaseWidth = @CodeBaseWidth ");
            strSql.Append(" where Id=@Id  ");

            // SQLite binds these by name, so this order need not follow the SET clause. It must
            // still follow the assignment order below, because values are placed by index.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,100),
					new SQLiteParameter("@Content", DbType.String),
					new SQLiteParameter("@FontSize", DbType.Int32,8),
					new SQLiteParameter("@TextAlign", DbType.Int32,8),
					new SQLiteParameter("@WidthPercent", DbType.Int32,8),
					new SQLiteParameter("@HeightPercent", DbType.Int32,8),
					new SQLiteParameter("@IsWrap", DbType.Int32,8),
					new SQLiteParameter("@IsPrint", DbType.Int32,8),
					new SQLiteParameter("@X", DbType.Decimal),
					new SQLiteParameter("@Y", DbType.Decimal),
					new SQLiteParameter("@isDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@IsBold", DbType.Int32,8),
					new SQLiteParameter("@IsPrintTitleName", DbType.Int32,8),
					new SQLiteParameter("@ContentRemark", DbType.String,50),
					new SQLiteParameter("@PageWidth", DbType.Int32,8),
					new SQLiteParameter("@PageHeight", DbType.Int32,8),
					new SQLiteParameter("@TagRows", DbType.Int32,8),
					new SQLiteParameter("@TagCols", DbType.Int32,8),
					new SQLiteParameter("@LabelGap", DbType.Int32,8),
					new SQLiteParameter("@CodeBaseWidth", DbType.Int32,8),
                    new SQLiteParameter("@SrcContent", DbType.String,50),
                    new SQLiteParameter("@YkHSize", DbType.Int32,8),
					new SQLiteParameter("@YkVSize", DbType.Int32,8)};

            int i = 0;
            parameters[i++].Value = model.Id;
            parameters[i++].Value = model.Content;
            parameters[i++].Value = model.FontSize;
            parameters[i++].Value = model.TextAlign;
            parameters[i++].Value = model.WidthPercent;
            parameters[i++].Value = model.HeightPercent;
            parameters[i++].Value = model.IsWrap;
            parameters[i++].Value = model.IsPrint;
            parameters[i++].Value = model.X;
            parameters[i++].Value = model.Y;
            // isDelete and IsUpload always get 0 rather than the model's values, so saving a row
            // makes it visible to the IsDelete=0 queries again and clears its upload flag.
            parameters[i++].Value = 0;
            parameters[i++].Value = 0;
            parameters[i++].Value = model.LastUpdateTime;
            parameters[i++].Value = model.LastUpdateBy;
            parameters[i++].Value = model.IsBold;
            parameters[i++].Value = model.IsPrintTitleName;
            parameters[i++].Value = model.ContentRemark;
            parameters[i++].Value = model.PageWidth;
            parameters[i++].Value = model.PageHeight;
            parameters[i++].Value = model.TagRows;
            parameters[i++].Value = model.TagCols;
            parameters[i++].Value = model.LabelGap;
            parameters[i++].Value = model.CodeBaseWidth;
            parameters[i++].Value = model.SrcContent;
            parameters[i++].Value = model.YkHSize;
            parameters[i++].Value = model.YkVSize;

            dbSqlCommand.Sql = strSql.ToString();
            dbSqlCommand.Parameters = parameters;

            return dbSqlCommand;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {
            // Soft delete: the row stays in the table, IsDelete=1 hides it from the template
            // queries and IsUpload=0 clears its upload flag. Unlike Add and Update, this runs
            // immediately.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_PrintTemplate set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");

            SQLiteParameter[] parameters = {
                                           new SQLiteParameter("@Id",DbType.String,50)};
            parameters[0].Value = Id;
            // Returns true only when the helper reports at least one affected row; an Id that
            // matches no row gives false.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended directly after "IsDelete=0 ", so it must start with a
            // connective, e.g. " and DocType=@DocType" with @DocType supplied in parameter. An
            // empty or null strWhere counts every row not soft-deleted.
            strSql.Append("select count(1) FROM  POS_PrintTemplate WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is read as 0; otherwise the count is converted to int with
            // Convert.ToInt32.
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
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Uses the same base filter as GetRecordCount, so calling both with the same strWhere
            // gives a total that matches the pages returned here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_PrintTemplate WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Pages are 1-based: pageSize 20 with pageIndex 3 gives "limit 20 offset 40", rows 41
            // to 60 in newest-first order. Both numbers are formatted into the SQL text as
            // integers rather than bound as parameters.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// datatable转换为实体集合
        /// </summary>
        public List<PrintTemplateMaster> DataTableToList(DataTable dt)
        {
            // A null or empty table gives an empty list, never null.
            List<PrintTemplateMaster> modelList = new List<PrintTemplateMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Every column below is read by name, so the table must carry all of them, as
                    // SELECT * on POS_PrintTemplate does; a missing column makes the DataRow
                    // indexer throw. A DBNull cell leaves the model property at its default.
                    DataRow dr = dt.Rows[i];
                    PrintTemplateMaster model = new PrintTemplateMaster();

                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }

                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }

                    if (dr["DocType"] != DBNull.Value)
                    {
                        model.DocType = dr["DocType"].ToString();
                    }

                    if (dr["ItemNo"] != DBNull.Value)
                    {
                        model.ItemNo = DataParse.GetInt(dr["ItemNo"]);
                    }

                    if (dr["LineNo"] != DBNull.Value)
                    {
                        model.LineNo = DataParse.GetInt(dr["LineNo"]);
                    }

                    if (dr["ContentType"] != DBNull.Value)
                    {
                        model.ContentType = DataParse.GetInt(dr["ContentType"]);
                    }

                    if (dr["ContentName"] != DBNull.Value)
                    {
                        model.ContentName = dr["ContentName"].ToString();
                    }

                    if (dr["ContentRemark"] != DBNull.Value)
                    {
                        model.ContentRemark = dr["ContentRemark"].ToString();
                    }

                    if (dr["SrcContent"] != DBNull.Value)
                    {
                        model.SrcContent = dr["SrcContent"].ToString();
                    }

                    if (dr["FixedMode"] != DBNull.Value)
                    {
                        model.FixedMode = DataParse.GetInt(dr["FixedMode"]);
                    }

                    if (dr["IsLineHead"] != DBNull.Value)
                    {
                        model.IsLineHead = DataParse.GetInt(dr["IsLineHead"]);
                    }

                    if (dr["IsEditContent"] != DBNull.Value)
                    {
                        model.IsEditContent = DataParse.GetInt(dr["IsEditContent"]);
                    }

                    if (dr["Content"] != DBNull.Value)
                    {
                        model.Content = dr["Content"].ToString();
                    }

                    if (dr["IsEditFontSize"] != DBNull.Value)
                    {
                        model.IsEditFontSize = DataParse.GetInt(dr["IsEditFontSize"]);
                    }

                    if (dr["FontSize"] != DBNull.Value)
                    {
                        model.FontSize = DataParse.GetInt(dr["FontSize"]);
                    }

                    if (dr["IsEditTextAlign"] != DBNull.Value)
                    {
                        model.IsEditTextAlign = DataParse.GetInt(dr["IsEditTextAlign"]);
                    }

                    if (dr["TextAlign"] != DBNull.Value)
                    {
                        model.TextAlign = DataParse.GetInt(dr["TextAlign"]);
                    }

                    if (dr["IsEditWidth"] != DBNull.Value)
                    {
                        model.IsEditWidth = DataParse.GetInt(dr["IsEditWidth"]);
                    }

                    if (dr["WidthPercent"] != DBNull.Value)
                    {
                        model.WidthPercent = DataParse.GetInt(dr["WidthPercent"]);
                    }

                    if (dr["HeightPercent"] != DBNull.Value)
                    {
                        model.HeightPercent = DataParse.GetInt(dr["HeightPercent"]);
                    }

                    if (dr["IsEditWrap"] != DBNull.Value)
                    {
                        model.IsEditWrap = DataParse.GetInt(dr["IsEditWrap"]);
                    }

                    if (dr["IsWrap"] != DBNull.Value)
                    {
                        model.IsWrap = DataParse.GetInt(dr["IsWrap"]);
                    }

                    if (dr["IsEditPrint"] != DBNull.Value)
                    {
                        model.IsEditPrint = DataParse.GetInt(dr["IsEditPrint"]);
                    }

                    if (dr["IsPrint"] != DBNull.Value)
                    {
                        model.IsPrint = DataParse.GetInt(dr["IsPrint"]);
                    }

                    if (dr["IsEditXY"] != DBNull.Value)
                    {
                        model.IsEditXY = DataParse.GetInt(dr["IsEditXY"]);
                    }

                    if (dr["X"] != DBNull.Value)
                    {
                        model.X = DataParse.GetDecimal(dr["X"]);
                    }

                    if (dr["Y"] != DBNull.Value)
                    {
                        model.Y = DataParse.GetDecimal(dr["Y"]);
                    }

                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(dr["IsDelete"]);
                    }

                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(dr["IsUpload"]);
                    }

                    if (dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }

                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    // From here on the cell is converted with ToString before it reaches
                    // DataParse.GetInt, instead of passing the raw object as the fields above do.
                    if (dr["IsBold"] != DBNull.Value)
                    {
                        model.IsBold = DataParse.GetInt(dr["IsBold"].ToString());
                    }
                    if (dr["IsPrintTitleName"] != DBNull.Value)
                    {
                        model.IsPrintTitleName = DataParse.GetInt(dr["IsPrintTitleName"].ToString());
                    }
                    if (dr["PageWidth"] != DBNull.Value)
                    {
                        model.PageWidth = DataParse.GetInt(dr["PageWidth"].ToString());
                    }
                    if (dr["PageHeight"] != DBNull.Value)
                    {
                        model.PageHeight = DataParse.GetInt(dr["PageHeight"].ToString());
                    }
                    if (dr["TagRows"] != DBNull.Value)
                    {
                        model.TagRows = DataParse.GetInt(dr["TagRows"].ToString());
                    }
                    if (dr["TagCols"] != DBNull.Value)
                    {
                        model.TagCols = DataParse.GetInt(dr["TagCols"].ToString());
                    }
                    if (dr["LabelGap"] != DBNull.Value)
                    {
                        model.LabelGap = DataParse.GetInt(dr["LabelGap"].ToString());
                    }
                    if (dr["CodeBaseWidth"] != DBNull.Value)
                    {
                        model.CodeBaseWidth = DataParse.GetInt(dr["CodeBaseWidth"].ToString());
                    }
                    if (dr["YkHSize"] != DBNull.Value)
                    {
                        model.YkHSize = DataParse.GetInt(dr["YkHSize"].ToString());
                    }
                    if (dr["YkVSize"] != DBNull.Value)
                    {
                        model.YkVSize = DataParse.GetInt(dr["YkVSize"].ToString());
                    }
                    // ObjectState is set to 0 on each model built here.
                    model.ObjectState = 0;
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Same filter as GetRecordCount but unpaged and ordered by ItemNo ascending; strWhere
            // must begin with a connective such as " and ".
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_PrintTemplate ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.Append(" order by ItemNo ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 将打印模板英语标题
        /// </summary>
        public bool ChangeEnglishTitle()
        {
            // One string holds twelve statements. Eleven of them set srcContent and Content to the
            // same text for the DOCTYPE 'S0' template rows picked by ContentName. The last one
            // renames the POS_PAYMENT row with PAYCODE 'RB'. The {0} and {1} markers stay in the
            // new text, and IsUpload is not touched.
            string strSql = @"UPDATE POS_PrintTemplate SET srcContent='Cashier:{0}',Content='Cashier:{0}' WHERE DOCTYPE='S0' AND ContentName='CASHIERNO';
                                                UPDATE POS_PrintTemplate SET srcContent='Invoice:{0}',Content='Invoice:{0}' WHERE DOCTYPE='S0' AND ContentName='TICKETNO';
                                                UPDATE POS_PrintTemplate SET srcContent='No:{0}',Content='No:{0}' WHERE DOCTYPE='S0' AND ContentName='SERIALNO';
                                                UPDATE POS_PrintTemplate SET srcContent='Item',Content='Item' WHERE DOCTYPE='S0' AND ContentName='TITLENAME';
                                                UPDATE POS_PrintTemplate SET srcContent='Qty',Content='Qty' WHERE DOCTYPE='S0' AND ContentName='TITLEQTY';
                                                UPDATE POS_PrintTemplate SET srcContent='Price',Content='Price' WHERE DOCTYPE='S0' AND ContentName='TITLEPRICE';
                                                UPDATE POS_PrintTemplate SET srcContent='Amount',Content='Amount' WHERE DOCTYPE='S0' AND ContentName='TITLEAMT';
                                                UPDATE POS_PrintTemplate SET srcContent='Count:',Content='Count:' WHERE DOCTYPE='S0' AND ContentName='TOTALTITLE';
                                                UPDATE POS_PrintTemplate SET srcContent='Date Time:{0}',Content='Date Time:{0}' WHERE DOCTYPE='S0' AND ContentName='SALESTIME';
                                                UPDATE POS_PrintTemplate SET srcContent='Change:{0}',Content='Change:{0}' WHERE DOCTYPE='S0' AND ContentName='CHANGE';
                                                UPDATE POS_PrintTemplate SET srcContent='{0} Paying:{1}',Content='{0} Paying:{1}' WHERE DOCTYPE='S0' AND ContentName='PAY';
                                                UPDATE POS_PAYMENT SET  PayName='Cash' WHERE PAYCODE='RB'; ";

            // Passes no parameters. Returns true when the helper reports a positive affected
            // count, and false when it reports none, for example when no row matches any of the
            // conditions.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql, null) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 分页查询列表数据
        /// </summary>
        public DataSet GetOrderList(string strWhereOne, string strWhereTwo, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // strWhereOne is a whole inner SELECT wrapped as derived table K, and strWhereTwo
            // filters K after "WHERE 1=1", so it must begin with " and ". No IsDelete filter is
            // added here; the inner query decides which rows count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM (");
            if (!string.IsNullOrEmpty(strWhereOne))
            {
                strSql.Append(strWhereOne);
            }
            strSql.Append(" ) as K WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhereTwo))
            {
                strSql.Append(strWhereTwo);
            }
            // The inner select must expose a CreatedTime column for this ordering. Paging works as
            // in GetListByPage: pageSize 10 with pageIndex 2 gives limit 10 offset 10.
            strSql.AppendFormat(" order by CreatedTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 查询列表数据的记录总数
        /// </summary>
        public int GetOrderCount(string strWhereOne, string strWhereTwo, SQLiteParameter[] parameter)
        {
            // Builds the same wrapped query as GetOrderList, without the ordering and limit, so
            // passing both methods the same strings and parameters gives a total that matches the
            // pages.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) FROM (");
            if (!string.IsNullOrEmpty(strWhereOne))
            {
                strSql.Append(strWhereOne);
            }
            strSql.Append(" ) as K WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhereTwo))
            {
                strSql.Append(strWhereTwo);
            }
            // Null becomes 0, as in GetRecordCount.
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
        /// 获取门店前台模板
        /// </summary>
        public DataSet GetStoreFrontprintsettingList(string strWhere, SQLiteParameter[] parameter)
        {
            // Unlike the template queries, this adds no IsDelete filter, and it returns every row
            // that matches strWhere, oldest createdTime first. The "1=1" lets strWhere begin with
            // " and ".
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM pos_store_frontprintsetting where 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.Append(" order by createdTime ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// datatable转换为实体集合
        /// </summary>
        public List<StoreFrontprintsettingMaster> StoreFrontprintsettingToList(DataTable dt)
        {
            // Same pattern as DataTableToList: a null or empty table gives an empty list, a DBNull
            // cell leaves the default, and each column read by name must exist in the table.
            List<StoreFrontprintsettingMaster> modelList = new List<StoreFrontprintsettingMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    StoreFrontprintsettingMaster model = new StoreFrontprintsettingMaster();

                    if (dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["storeId"] != DBNull.Value)
                    {
                        model.storeId = dr["storeId"].ToString();
                    }
                    if (dr["printType"] != DBNull.Value)
                    {
                        model.printType = dr["printType"].ToString();
                    }
                    if (dr["contentTemplate"] != DBNull.Value)
                    {
                        model.contentTemplate = dr["contentTemplate"].ToString();
                    }
                    if (dr["printSize"] != DBNull.Value)
                    {
                        model.printSize = dr["printSize"].ToString();
                    }
                    if (dr["remark"] != DBNull.Value)
                    {
                        model.remark = dr["remark"].ToString();
                    }
                    if (dr["imgPath1"] != DBNull.Value)
                    {
                        model.imgPath1 = dr["imgPath1"].ToString();
                    }
                    if (dr["imgPath2"] != DBNull.Value)
                    {
                        model.imgPath2 = dr["imgPath2"].ToString();
                    }
                    if (dr["imgPath2"] != DBNull.Value)
                    {
                        model.imgPath2 = dr["imgPath2"].ToString();
                    }
                    if (dr["imgPath2"] != DBNull.Value)
                    {
                        model.imgPath2 = dr["imgPath2"].ToString();
                    }
                    if (dr["createdTime"] != DBNull.Value)
                    {
                        model.createdTime = dr["createdTime"].ToString();
                    }
                    if (dr["createdBy"] != DBNull.Value)
                    {
                        model.createdBy = dr["createdBy"].ToString();
                    }
                    if (dr["lastUpdateTime"] != DBNull.Value)
                    {
                        model.lastUpdateTime = dr["lastUpdateTime"].ToString();
                    }
                    if (dr["lastUpdateBy"] != DBNull.Value)
                    {
                        model.lastUpdateBy = dr["lastUpdateBy"].ToString();
                    }
                    // isupload is the only column checked for presence first, so a table without
                    // it still converts and leaves isupload at its default.
                    if (dt.Columns.Contains("isupload") && dr["isupload"] != DBNull.Value)
                    {
                        model.isupload = DataParse.GetInt(dr["isupload"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(StoreFrontprintsettingMaster model)
        {
            // Overload for front print settings. Unlike the template Update, it runs immediately,
            // changes only contentTemplate and printSize, and sets isupload=0 on the row with the
            // given id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_store_frontprintsetting set isupload=0, ");
            strSql.Append("contentTemplate=@contentTemplate,");
            strSql.Append("printSize=@printSize ");
            strSql.Append(" where id=@id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@contentTemplate", DbType.String,2000),
					new SQLiteParameter("@printSize", DbType.String,10)};
            // Values go in by fixed index here, so these indexes must match the array order above.
            parameters[0].Value = model.id;
            parameters[1].Value = model.contentTemplate;
            parameters[2].Value = model.printSize;
            // Returns true only when the helper reports that a row with that id was updated.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
