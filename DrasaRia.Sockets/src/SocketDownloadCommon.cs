/*
 * Copies SQLite table data between two POS machines over sockets, packaged as JSON. The sending
 * side builds paged snapshots: each listed base table is paged at 60 rows per page, and POS_Item
 * at 500 rows per page. It can also build a single unpaged change set of rows created or updated
 * since a given time. The receiving side parses that JSON and keeps only the columns present both
 * locally and in the received table. It queues one parameterized REPLACE INTO per row and hands
 * all of them to ExecuteSqlTran in one call, then replies through SocketClient with the next page
 * number or a completion marker. Item image files travel as gzipped bytes inside a compressed JSON
 * list, and the static editEventHandler event is raised at the end of the image and newest-data
 * steps.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.Sockets
{
     /// <summary>
     /// Every member is static, so the only state shared across calls is the editEventHandler
     /// subscription list.
     /// </summary>
     public class SocketDownloadCommon
    {
         //定义一个委托，即定义一个方法的框架
         public delegate void EDITEventHandler( string strText);
         /// <summary>
         /// Raised with the fixed text "Ture". This happens when DownloadImageMessage fails, at the
         /// end of DownloadImage (success or failure), after DownloadNewest writes successfully,
         /// and when DownloadNewest cannot parse its JSON. Each raise is guarded by a null check,
         /// so having no subscriber is allowed.
         /// </summary>
         public static event EDITEventHandler editEventHandler;

         /// <summary>
         /// 下载基础表的表名
         /// </summary>
         /// <returns></returns>
         public static DataTable DownloadTableName()
         {
             // Builds the one-column table that DownloadStrBasics walks row by row. The order of
             // rows is the order in which tables are queried and placed in DataList.
             DataTable dt = new DataTable();
             // The column is named "name" because DownloadStrBasics reads each row through
             // dr["name"].
             dt.Columns.Add("name", Type.GetType("System.String"));
             dt.Rows.Add("POS_Brand");
             dt.Rows.Add("POS_Store");
            
             dt.Rows.Add("POS_StoreConfig");
             dt.Rows.Add("POS_Category");

             dt.Rows.Add("POS_CustExRule");
             dt.Rows.Add("POS_CustExRuleDetail");
             dt.Rows.Add("POS_CustPointBalance");
             dt.Rows.Add("POS_CustGrade");
             dt.Rows.Add("POS_Customer");
             dt.Rows.Add("POS_ItemCommeal");
             dt.Rows.Add("POS_ItemImage");
             dt.Rows.Add("POS_Payment");
             dt.Rows.Add("POS_POSClient");
             dt.Rows.Add("POS_PrintTemplate");
             dt.Rows.Add("POS_PromH");
             dt.Rows.Add("POS_PromItem");
             dt.Rows.Add("POS_PromStore");
             dt.Rows.Add("POS_Staff");
             dt.Rows.Add("POS_StoreParam");
             dt.Rows.Add("POS_Unit");
             dt.Rows.Add("POS_User");
             dt.Rows.Add("POS_Vendor");
            // The same 24 tables are summed in GetbasicsCount. POS_Item is left out here because
            // DownloadItem pages it separately at 500 rows.
            dt.Rows.Add("POS_ItemMultiCode");
             dt.Rows.Add("POS_CustCatePointRule");
             return dt;
         }
         /// <summary>
         /// 获取基础信息的分页数
         /// </summary>
         /// <returns></returns>
         public static int GetbasicsCount()
         {
             try
             {
                 StringBuilder sb = new StringBuilder();
                 // Counts the rows of every base table and adds them up. ifnull makes a missing
                 // count add zero instead of turning the sum into NULL.
                 sb.Append("SELECT sum(ifnull(num,0)) as Num FROM ( ");
                 sb.Append("SELECT count(*) as num from POS_Brand ");
                 sb.Append(" UNION ALL SELECT count(*) as num from POS_Store");
               
                 sb.Append(" UNION all SELECT count(*) as num from POS_StoreConfig");
                 sb.Append(" UNION all SELECT count(*) as num from POS_Category");

                 sb.Append(" UNION all SELECT count(*) as num from POS_CustExRule");
                 sb.Append(" UNION all SELECT count(*) as num from POS_CustExRuleDetail");
                 sb.Append(" UNION all SELECT count(*) as num from POS_CustPointBalance");
                 sb.Append(" UNION all SELECT count(*) as num from POS_CustGrade");
                 sb.Append(" UNION all SELECT count(*) as num from POS_Customer");
                 sb.Append(" UNION all SELECT count(*) as num from POS_ItemCommeal");
                 sb.Append(" UNION all SELECT count(*) as num from POS_ItemImage");
                 sb.Append(" UNION all SELECT count(*) as num from POS_Staff");
                 sb.Append(" UNION all SELECT count(*) as num from POS_Payment");
                 sb.Append(" UNION all SELECT count(*) as num from POS_POSClient");
                 sb.Append(" UNION all SELECT count(*) as num from POS_PrintTemplate");
                 sb.Append(" UNION all SELECT count(*) as num from POS_PromH");
                 sb.Append(" UNION all SELECT count(*) as num from POS_PromItem");
                 sb.Append(" UNION all SELECT count(*) as num from POS_PromStore");

                 sb.Append(" UNION all SELECT count(*) as num from POS_StoreParam");
                 sb.Append(" UNION all SELECT count(*) as num from POS_Unit");
                 sb.Append(" UNION all SELECT count(*) as num from POS_User");
                 sb.Append(" UNION all SELECT count(*) as num from POS_Vendor");
                 sb.Append(" UNION all SELECT count(*) as num from POS_ItemMultiCode");
                 // The derived table needs the alias K so that the outer SELECT can aggregate over
                 // the union.
                 sb.Append(" UNION all SELECT count(*) as num from POS_CustCatePointRule)AS K");
                
                 if (sb != null)
                 {
                     // ExecuteScalar returns the single summed value. A null result is treated as
                     // zero pages.
                     object rowTotal = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString());
                     if (rowTotal == null)
                     {
                         return 0;
                     }
                     else
                     {
                         if (rowTotal != null && !string.IsNullOrEmpty(rowTotal.ToString()))
                         {
                             // Integer division by 60, plus one when the quotient is positive.
                             // Example: 150 rows gives 150/60=2, so 3 is returned; 120 rows also
                             // gives 3; 59 rows gives 0. The total is summed across tables while
                             // each table is paged separately, so this count is never smaller than
                             // the quotient for any single table.
                             int count = Convert.ToInt32(rowTotal) / 60;
                             if (count > 0)
                             {
                                 return count + 1;
                             }
                             else
                             {
                                 return count;
                             }
                         }
                         return 0;
                     }
                 }
                 return 0;
             }
             catch
             {
                 // Any failure returns -1. A non-negative page number can never equal -1, so
                 // DownloadStrBasics then never marks a page as last on its own.
                 return -1;
             }
         }
         
         /// <summary>
         /// 下载基础资料数据
         /// </summary>
         /// <returns></returns>
         public static string  DownloadStrBasics(int page)
         {
             try
             {
                 // Recomputes the page count on every call so that the last page can be
                 // recognised.
                 int Count = GetbasicsCount();
                 int Nowpage = 0;
                 // When the requested page equals the count, the response carries -1 as its page.
                 // Example: with a count of 3, pages 0, 1 and 2 keep their numbers and page 3 goes
                 // out as -1.
                 if (Count == page)
                 {
                     Nowpage = -1;
                 }
                 else
                 {
                     Nowpage =page ;
                 }
                
                 //获得表名
                 DataTable dt = new DataTable();
                 DataTable dttableName = DownloadTableName();
                 List<TableObject> dlist = new List<TableObject>();
                 foreach (DataRow dr in dttableName.Rows)
                 {
                     TableObject dmodel = new TableObject();
                     dmodel.tableName = dr["name"].ToString();
                     string sql = string.Empty;
                     // SQLite evaluates the LIMIT offset expression, so page 2 becomes LIMIT
                     // 2*60,60: skip 120 rows and take 60. The table name is inserted as text,
                     // which is why it must come from the fixed list.
                     sql = string.Format(" SELECT * FROM {0} LIMIT {1}*60,60",dmodel.tableName,page);
                 
                     // Each table has its own try. A failing query only leaves that table out of
                     // this page and does not stop the others.
                     try
                     {
                         DataSet ds = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql);
                         // Only tables that returned rows are added, so DataList holds only
                         // non-empty tables.
                         if (ds != null && ds.Tables.Count > 0  && ds.Tables[0].Rows.Count>0)
                         {
                             dmodel.dt = ds.Tables[0];
                             dlist.Add(dmodel);
                         }
                     }
                     catch
                     {
                     }
 
                 }
                 TableOjbectMaster dtoject =new TableOjbectMaster ();
                 JsonFile<TableOjbectMaster > josntext = new JsonFile<TableOjbectMaster>();
                 dtoject.DataList = dlist;
                 // When no table has rows left at this offset, the page is forced to -1. The
                 // receiver then sends its completion message instead of asking for another page.
                 if (dlist == null || dlist.Count <= 0)
                 {
                     Nowpage = -1;
                 }
                 dtoject.page = Nowpage;
                 return josntext.GetJsonString(dtoject);

 
             }
             catch (Exception ex)
             {
                 // On failure the reply is an empty string, not JSON.
                 Log.SaveLogBySocket(string.Format("获得下载商品信息失败,错误{0}", ex.ToString()));
                 return string.Empty;
             }
         }
         
         /// <summary>
         /// 从服务端下载的材料表中下载数据到客户端
         /// </summary>
         /// <returns></returns>
         public static bool DownloadBasics(string JsonText)
         {
             TableOjbectMaster dtojet = new TableOjbectMaster();
             // Parses the page built by DownloadStrBasics. A null result skips all work and
             // returns false.
             dtojet = new JsonFile<TableOjbectMaster>().GetInstanceByStr(JsonText);
             // The page number read here drives the reply sent after a successful write.
             int page = dtojet != null ? dtojet.page : 0;
             if (dtojet != null)
             {
                 List<DBSQLCommand> dmlist = new List<DBSQLCommand>();
                 try
                 {
                     // If DataList is null, the foreach throws. The catch below logs that and
                     // returns false.
                     foreach (TableObject dmodel in dtojet.DataList )
                     {
                         string tableName = dmodel.tableName;
                         string SQL = string.Empty;
                        //(1)获取本地表结构
                         DataTable columnBack = SocketCommon.DataColum(tableName); 
                        //(2)筛选列，只保留服务端略去不一样的地方
                        if(columnBack != null)
                        {
                            // A table for which DataColum returns null is skipped, so none of its
                            // rows are written.
                            DataTable dtxd =dmodel.dt ;
                            List<string> newcolumn = new List<string>();
                            if (columnBack!=null)
                            {
                                // Keeps only the local column names that CheckExistColumn finds in
                                // the received table. Columns that exist only on the sender are
                                // dropped. Columns that exist only locally are not named in the
                                // statement.
                                foreach (DataColumn c in columnBack.Columns)
                                {
                                    string columnName = c.ColumnName;
                                    if (SocketCommon.CheckExistColumn(columnName, dtxd))
                                    {
                                        newcolumn.Add(columnName);
                                    }
                                }
                            }

                            // One command is built per received row, and all of them go into
                            // dmlist before anything is executed.
                            for (int i = 0; i < dmodel.dt.Rows.Count; i++)
                            {
                                DBSQLCommand sqlmodel = new DBSQLCommand();
                                List<SQLiteParameter> parmList = new List<SQLiteParameter>();
                                SQL = string.Empty;
                                // REPLACE INTO deletes any row that conflicts on a unique key and
                                // inserts the new one. Local-only columns therefore fall back to
                                // their defaults rather than keeping old values.
                                StringBuilder strsqlLeft = new StringBuilder("REPLACE INTO  ");
                                StringBuilder strsqlRight = new StringBuilder(" values( ");
                                strsqlLeft.AppendFormat(" {0}( ", tableName);
                                DataRow drow = dmodel.dt.Rows[i];
                                foreach (string column in newcolumn)
                                {
                                     strsqlLeft.AppendFormat("{0},", column);
                                     strsqlRight.AppendFormat("@{0},", column);
                                     // Each value is bound as a parameter named after its column.
                                     // The row's value, including DBNull, is passed unchanged.
                                     parmList.Add(new SQLiteParameter (string.Format("@{0}", column), drow[column]));
                                }
                                // Trim(',') removes the trailing comma of each half. For columns A
                                // and B the text becomes "REPLACE INTO   T( A,B) values( @A,@B)".
                                SQL = strsqlLeft.ToString().Trim(',') + ") " + strsqlRight.ToString().Trim(',') + ")";
                                sqlmodel.Sql = SQL.ToString();
                                sqlmodel.Parameters = parmList.ToArray();
                                dmlist.Add(sqlmodel);
                                
                                
                            }
                        }
                     }
                     // Every row of every table in this page is passed in one ExecuteSqlTran call,
                     // and its boolean result decides whether a reply is sent.
                     if (TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dmlist))
                     {
                         if (page < 0)
                         {
                             // After the last base page (page -1), the reply is "$BasicsSucceed0".
                             // This is the prefix DownloadItems sends with the next item page
                             // number, here with 0.
                             SocketClient.ClientSent("$BasicsSucceed" + 0);
                         }
                         else
                         {
                             // Asks for the following page. Example: after page 2 the message is
                             // "$OK3".
                             SocketClient.ClientSent("$OK" + (page + 1));
                         }
                         
                         return true;
                     }
                     else
                     {
                         // When the write fails, nothing is sent back, so no further page is
                         // requested.
                         Log.SaveLogBySocket(string.Format("副机下载基础数据失败"));
                         return false;
                     }
                 }
                 catch (Exception ex)
                 {
                     Log.SaveLogBySocket(string.Format("副机下载基础数据失败,错误{0}",ex.ToString()));
                     return false;
                 }
             }
             else
             {
                 return false;
             }
         }

         //下载商品图片信息
         /// <summary>
         /// 下载图片
         /// </summary>
         /// <returns></returns>
         public static string DownloadImageMessage()
         {
             try
             {
                 // Selects only items that are not deleted and have a non-empty image file name.
                 string imageSql = "SELECT ItemCode,ImageName FROM POS_Item WHERE IsDelete=0 AND ImageName <> '' ";
                 DataTable dt = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(imageSql).Tables[0];

                 //插入表数据
                 List<ItemImageMaster> ImageModel= new List<ItemImageMaster> ();
                // Each name is joined to the local image folder. Rows whose file does not exist
                // are skipped without error.
                for (int i = 0; i < dt.Rows.Count && dt.Rows.Count>0; i++)
                {
                    ItemImageMaster model = new ItemImageMaster();
                    string fileName = Utils.GetItemImagePath()+"\\" + dt.Rows[i]["ImageName"].ToString();
                    if (System.IO.File.Exists(fileName))
                    {
                        //图片名称
                        model.ItemImageName = dt.Rows[i]["ImageName"].ToString();
                        //二进制流
                        model.ItemImage = SocketCommon.GzipCompress ( SocketCommon .GetPictureData(fileName));
                        ImageModel.Add(model);
                    }
                }
                 // The whole list is serialized to JSON and then compressed again by
                 // SocketCommon.Compress. DownloadImage reverses this with SDecompress.
                 return SocketCommon.Compress ( new JsonFile<List<ItemImageMaster>>().GetJsonString(ImageModel));

             }
             catch(Exception ex)
             {
                 if (editEventHandler != null)
                 {
                     // Subscribers are notified only when building the image message fails; a
                     // successful build raises nothing.
                     editEventHandler("Ture");
                 }
                 Log.SaveLogBySocket(string.Format("获得下载图片Json信息失败,错误{0}", ex.ToString()));
                 return string.Empty;

             }
         }
         /// <summary>
         /// 下载商品图片
         /// </summary>
         /// <param name="ImageJson"></param>
         public static void  DownloadImage(string ImageJson)
         {
             try
             {
                 //转换
                 if (!string.IsNullOrEmpty(ImageJson))
                 {
                     // Undoes the outer Compress applied in DownloadImageMessage before the JSON
                     // is parsed.
                     ImageJson=SocketCommon.SDecompress (ImageJson);
                     List<ItemImageMaster> ImageModel = new List<ItemImageMaster>();
                     ImageModel = new JsonFile<List<ItemImageMaster>>().GetInstanceByStr(ImageJson);
                     if (ImageModel != null)
                     {
                         foreach (ItemImageMaster im in ImageModel)
                         {

                             // Decompress undoes the per-image GzipCompress.
                             byte[] cont =   SocketCommon.Decompress (im.ItemImage);
                             // Path.GetFileName removes any directory part of the received name,
                             // so the file always lands directly in the local image folder. For
                             // example, sub\a.jpg is written as a.jpg.
                             string filepath =Utils.GetItemImagePath()+"\\" + System.IO.Path.GetFileName(im.ItemImageName);
                             SocketCommon.CopyImage(cont, filepath);
                         }
 
                     }
                 }
                 // Raised after processing even when ImageJson was empty or failed to parse, so
                 // subscribers are told the step ended either way.
                 if (editEventHandler != null)
                 {
                     editEventHandler("Ture");
                 }
             }
             catch (Exception ex)
             {
                 if (editEventHandler != null)
                 {
                     // On failure the event is raised before logging. Images already written by
                     // CopyImage stay on disk.
                     editEventHandler("Ture");
                 }
                  Log.SaveLogBySocket(string.Format("下载图片信息失败,错误{0}", ex.ToString()));
             }
         }

         /// <summary>
         /// 获取商品的分页数
         /// </summary>
         /// <returns></returns>
         public static int GetItemCount()
         {
             try
             {
                 StringBuilder sb = new StringBuilder();
                 // Counts every POS_Item row, including rows marked deleted, because all of them
                 // are paged out.
                 sb.Append("SELECT count(1)  FROM POS_Item");
                 if (sb != null)
                 {
                     object rowTotal = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString());
                     if (rowTotal == null)
                     {
                         return 0;
                     }
                     else
                     {
                         if (rowTotal != null && !string.IsNullOrEmpty(rowTotal.ToString()))
                         {
                             // Same rule as GetbasicsCount with 500 rows per page. Example: 1200
                             // rows gives 1200/500=2, so 3 is returned; 499 rows gives 0.
                             int count = Convert.ToInt32(rowTotal) / 500;
                             if (count > 0)
                             {
                                 return count + 1;
                             }
                             else
                             {
                                 return count;
                             }
                         }
                         return 0;
                     }
                 }
                 else
                 {
                     return 0;
                 }
             }
             catch
             {
                 // Returns -1 on any failure, so no requested page matches the count in
                 // DownloadItem.
                 return -1;
             }
         }
         /// <summary>
         /// 从商品表中下载Pos_item商品表的纤细
         /// </summary>
         /// <returns></returns>
         public static string DownloadItem(int page)
         {
             try
             {
                 int Count = GetItemCount();
                 int Nowpage = 0;
                 // A page equal to the count is sent with page -1, which makes DownloadItems reply
                 // "$ItemSucceed".
                 if (Count == page)
                 {
                     Nowpage = -1;
                 }
                 else
                 {
                     Nowpage = page;
                 }
                 //获取商品表

                 List<TableObject> dlist = new List<TableObject>();
                 TableObject itemobject = new TableObject();
                 // Page 1 becomes LIMIT 1*500,500: skip 500 rows and take 500.
                 string ItemSql =   string.Format ("SELECT* FROM POS_Item  LIMIT {0}*500,500",page);
                 DataSet dsitem = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(ItemSql);
                 // Unlike the base tables, POS_Item is added even when the page has no rows. Page
                 // -1 then depends only on the count comparison above.
                 if (dsitem != null && dsitem.Tables.Count > 0)
                 {
                     itemobject.tableName = "POS_Item";
                     DataTable dtItem = dsitem.Tables[0];
                     itemobject.dt = dtItem;
                     dlist.Add(itemobject);
                 }

                 TableOjbectMaster dtoject = new TableOjbectMaster();
                 // The page is not reset to -1 when the table is empty. The count comparison alone
                 // ends the sequence.
                 dtoject.page = Nowpage;
                 JsonFile<TableOjbectMaster> josntext = new JsonFile<TableOjbectMaster>();
                 dtoject.DataList = dlist;
                 return josntext.GetJsonString(dtoject);


             }
             catch (Exception ex)
             {
                 Log.SaveLogBySocket(string.Format("获得下载商品信息失败,错误{0}", ex.ToString()));
                 return string.Empty;
             }
         }
         /// <summary>
         /// 从服务端下载的材料表中下载数据到客户端
         /// </summary>
         /// <returns></returns>
         public static bool DownloadItems(string JsonText)
         {
             TableOjbectMaster dtojet = new TableOjbectMaster();
             // Expects the TableOjbectMaster JSON built by DownloadItem. The write path below
             // matches DownloadBasics step for step.
             dtojet = new JsonFile<TableOjbectMaster>().GetInstanceByStr(JsonText);
             int page = dtojet != null ? dtojet.page : 0;
             if (dtojet != null)
             {
                 List<DBSQLCommand> dmlist = new List<DBSQLCommand>();
                 try
                 {
                     foreach (TableObject dmodel in dtojet.DataList )
                     {
                         string tableName = dmodel.tableName;
                         string SQL = string.Empty;
                        //(1)获取本地表结构
                         DataTable columnBack = SocketCommon.DataColum(tableName); 
                        //(2)筛选列，只保留服务端略去不一样的地方
                        if(columnBack != null)
                        {
                            // Same column intersection as in DownloadBasics: local columns that
                            // also appear in the received POS_Item data.
                            DataTable dtxd =dmodel.dt ;
                            List<string> newcolumn = new List<string>();
                            if (columnBack!=null)
                            {
                                foreach (DataColumn c in columnBack.Columns)
                                {
                                    string columnName = c.ColumnName;
                                    if (SocketCommon.CheckExistColumn(columnName, dtxd))
                                    {
                                        newcolumn.Add(columnName);
                                    }
                                }
                            }

                            for (int i = 0; i < dmodel.dt.Rows.Count; i++)
                            {
                                DBSQLCommand sqlmodel = new DBSQLCommand();
                                List<SQLiteParameter> parmList = new List<SQLiteParameter>();
                                SQL = string.Empty;
                                StringBuilder strsqlLeft = new StringBuilder("REPLACE INTO  ");
                                StringBuilder strsqlRight = new StringBuilder(" values( ");
                                strsqlLeft.AppendFormat(" {0}( ", tableName);
                                DataRow drow = dmodel.dt.Rows[i];
                                foreach (string column in newcolumn)
                                {
                                     strsqlLeft.AppendFormat("{0},", column);
                                     strsqlRight.AppendFormat("@{0},", column);
                                     parmList.Add(new SQLiteParameter (string.Format("@{0}", column), drow[column]));
                                }
                                SQL = strsqlLeft.ToString().Trim(',') + ") " + strsqlRight.ToString().Trim(',') + ")";
                                sqlmodel.Sql = SQL.ToString();
                                sqlmodel.Parameters = parmList.ToArray();
                                dmlist.Add(sqlmodel);
                                
                                
                            }
                        }
                     }
                     // All rows of the item page are handed to ExecuteSqlTran in one call.
                     if (TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dmlist))
                     {
                         if (page < 0)
                         {
                             // The last item page ends the item transfer with "$ItemSucceed".
                             SocketClient.ClientSent("$ItemSucceed");
                         }
                         else
                         {
                             // Asks for the next item page. Example: after page 0 the message is
                             // "$BasicsSucceed1", the same prefix DownloadBasics uses after its
                             // last base page.
                             SocketClient.ClientSent("$BasicsSucceed" + (page+1));
                         }


                         return true;
                     }
                     else
                     {
                         Log.SaveLogBySocket(string.Format("副机下载商品信息数据失败{0}",dmlist));
                         return false;
                     }
                 }
                 catch (Exception ex)
                 {
                     Log.SaveLogBySocket(string.Format("副机下载商品信息数据失败,错误{0}", ex.ToString()));
                     // On an exception the full received JSON is also logged, so the log can grow
                     // by one whole page of data.
                     Log.SaveLogBySocket(JsonText);
                     return false;
                 }
             }
             else
             {
                 return false;
             }
         }
        public static DataTable DownloadNewestTableName()
         {
             // The base table list plus POS_Item, 25 tables in all, used for the timestamp-based
             // change set.
             DataTable dt = new DataTable();
             dt.Columns.Add("name", Type.GetType("System.String"));
             dt.Rows.Add("POS_Brand");
             dt.Rows.Add("POS_Store");
            
             dt.Rows.Add("POS_StoreConfig");
             dt.Rows.Add("POS_Category");

             dt.Rows.Add("POS_CustExRule");
             dt.Rows.Add("POS_CustExRuleDetail");
             dt.Rows.Add("POS_CustPointBalance");
             dt.Rows.Add("POS_CustGrade");
             dt.Rows.Add("POS_Customer");
             dt.Rows.Add("POS_Item");
             dt.Rows.Add("POS_ItemCommeal");
             dt.Rows.Add("POS_ItemImage");
             dt.Rows.Add("POS_Payment");
             dt.Rows.Add("POS_POSClient");
             dt.Rows.Add("POS_PrintTemplate");
             dt.Rows.Add("POS_PromH");
             dt.Rows.Add("POS_PromItem");
             dt.Rows.Add("POS_PromStore");
             dt.Rows.Add("POS_Staff");
            dt.Rows.Add("POS_ItemMultiCode");
             dt.Rows.Add("POS_StoreParam");
             dt.Rows.Add("POS_Unit");
             dt.Rows.Add("POS_User");
             dt.Rows.Add("POS_Vendor");
             dt.Rows.Add("POS_CustCatePointRule");
             return dt;
         }

         /// <summary>
         /// 下载最新数据Json
         /// </summary>
         /// <param name="DownloadNewTime"></param>
         /// <returns></returns>
        public static string DownloadNewestJsonText(string DownloadNewTime)
        {
            try
            {
               // Parses the incoming time and rewrites it with zero-padded fields. The parameter
               // then compares with the table columns as text in time order. Text that cannot be
               // parsed throws and makes the method return null.
               string  systime = Convert.ToDateTime(DownloadNewTime).ToString("yyyy-MM-dd HH:mm:ss");
                TableOjbectMaster dtoject =new TableOjbectMaster ();
                // Page -1 marks the change set as a single, unpaged payload.
                dtoject.page = -1;
                JsonFile<TableOjbectMaster > josntext = new JsonFile<TableOjbectMaster>();
                DataTable dt = new DataTable();
                dt = null;
                dt = DownloadNewestTableName();
                if (dt != null && dt.Rows.Count > 0)
                {
                    // When the table list is empty, DataList keeps whatever default
                    // TableOjbectMaster gives it.
                    dtoject.DataList = GetNewestByList(dt, systime.ToString());
                }
                return josntext.GetJsonString(dtoject);
            }
            catch(Exception ex)
            {
                Log.SaveLogBySocket(string.Format("获得最新下载数据Json,错误{0}", ex.ToString()));
                // Returns null here, unlike the paged builders, which return an empty string on
                // failure.
                return null;
            }
        }
         /// <summary>
         /// 读取最新的数据
         /// </summary>
        public static List <TableObject >   GetNewestByList(DataTable dt,string DownTime)
        {
             List<TableObject > dlist = new List<TableObject>();
             if (dt == null)
             {
                 return dlist;
             }
             foreach (DataRow dr in dt.Rows)
             {
                 TableObject dmodel = new TableObject();
                 dmodel.tableName = dr["name"].ToString();
                 string sql = string.Empty;
                 SQLiteParameter[] parms = null;
                 // The table name is compared ignoring case. POS_StoreParam is filtered only on
                 // LastUpdateTime.
                 if (string.Compare (dmodel.tableName, "POS_StoreParam", true) == 0)
                 {
                     sql = string.Format(" SELECT * FROM {0} WHERE (LastUpdateTime>=@DownTime)",
                                                   dmodel.tableName);
                     parms = new SQLiteParameter[] { new SQLiteParameter("@DownTime", DownTime) };
                 }
                 else if (string.Compare(dmodel.tableName, "POS_User", true) == 0 || string.Compare(dmodel.tableName, "POS_Staff", true) == 0)
                  {
                      // POS_User and POS_Staff are always sent in full, with no time filter, and
                      // parms stays null for them.
                      sql = string.Format(" SELECT * FROM {0} ",
                                                    dmodel.tableName);
                  }
                 else
                 {
                    // Other tables send rows created or updated at or after DownTime. Example:
                    // with DownTime at 10:00, a row created at 09:00 and updated at 10:05 is
                    // included.
                    sql = string.Format(" SELECT * FROM {0} WHERE (CreatedTime>=@DownTime) OR (LastUpdateTime>=@DownTime)",
                                                    dmodel.tableName);
                    parms = new SQLiteParameter[] { new SQLiteParameter("@DownTime", DownTime) };
                 }
                 // A query failure, such as a table without the time columns, leaves that table
                 // out of the change set.
                 try
                 {
                     DataSet ds = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql, parms);
                     // Tables with no matching rows are omitted, so an unchanged database yields
                     // an empty DataList.
                     if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count>0)
                     {
                         dmodel.dt = ds.Tables[0];
                         dlist.Add(dmodel);
                     }
                 }
                 catch
                 {
                 }

             }
             return dlist;
 
        }

         /// <summary>
         /// 下载最新数据
         /// </summary>
         /// <param name="JsonText"></param>
         /// <returns></returns>
         public static bool DownloadNewest(string JsonText)
         {
             TableOjbectMaster dtojet = new TableOjbectMaster();
             // Parses the change set from DownloadNewestJsonText. Unlike the paged writers, it
             // sends no reply message.
             dtojet = new JsonFile<TableOjbectMaster>().GetInstanceByStr(JsonText);
             if (dtojet != null)
             {
                 List<DBSQLCommand> dmlist = new List<DBSQLCommand>();
                 try
                 {
                     foreach (TableObject dmodel in dtojet.DataList)
                     {
                         string tableName = dmodel.tableName;
                         string SQL = string.Empty;
                         //(1)获取本地表结构
                         DataTable columnBack = SocketCommon.DataColum(tableName);
                         //(2)筛选列，只保留服务端略去不一样的地方
                         if (columnBack != null)
                         {
                             // Keeps the local columns that also appear in the received data, the
                             // same rule the paged writers use.
                             DataTable dtxd = dmodel.dt;
                             List<string> newcolumn = new List<string>();
                             if (columnBack != null)
                             {
                                 foreach (DataColumn c in columnBack.Columns)
                                 {
                                     string columnName = c.ColumnName;
                                     if (SocketCommon.CheckExistColumn(columnName, dtxd))
                                     {
                                         newcolumn.Add(columnName);
                                     }
                                 }
                             }

                             for (int i = 0; i < dmodel.dt.Rows.Count; i++)
                             {
                                 DBSQLCommand sqlmodel = new DBSQLCommand();
                                 List<SQLiteParameter> parmList = new List<SQLiteParameter>();
                                 SQL = string.Empty;
                                 StringBuilder strsqlLeft = new StringBuilder("REPLACE INTO  ");
                                 StringBuilder strsqlRight = new StringBuilder(" values( ");
                                 strsqlLeft.AppendFormat(" {0}( ", tableName);
                                 DataRow drow = dmodel.dt.Rows[i];
                                 foreach (string column in newcolumn)
                                 {
                                     strsqlLeft.AppendFormat("{0},", column);
                                     strsqlRight.AppendFormat("@{0},", column);
                                     parmList.Add(new SQLiteParameter(string.Format("@{0}", column), drow[column]));
                                 }
                                 SQL = strsqlLeft.ToString().Trim(',') + ") " + strsqlRight.ToString().Trim(',') + ")";
                                 sqlmodel.Sql = SQL.ToString();
                                 sqlmodel.Parameters = parmList.ToArray();
                                 dmlist.Add(sqlmodel);


                             }
                         }
                     }
                     // Every changed row of every table goes to ExecuteSqlTran in one call.
                     if (TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dmlist))
                     {
                         if (editEventHandler != null)
                         {
                             // Subscribers are notified only on success here or on a parse failure
                             // below. A failed transaction or an exception logs without raising
                             // the event.
                             editEventHandler("Ture");
                         }
                         return true;
                     }
                     else
                     {
                         Log.SaveLogBySocket(string.Format("副机下载最新数据失败"));
                         return false;
                     }
                 }
                 catch (Exception ex)
                 {
                     Log.SaveLogBySocket(string.Format("副机下载最新数据失败,错误{0}", ex.ToString()));
                     return false;
                 }
             }
             else
             {
                 if (editEventHandler != null)
                 {
                     // A null parse result still raises the event, so subscribers learn the step
                     // ended even though nothing was written.
                     editEventHandler("Ture");
                 }
                 return false;
             }
         }





         /// <summary>
         /// 推送商品相关表的表名
         /// </summary>
         /// <returns></returns>
         public static DataTable DownloadNewestTableNameExtend()
         {
             // The item-related subset of tables used for the timed push, eight in all.
             DataTable dt = new DataTable();
             dt.Columns.Add("name", Type.GetType("System.String"));
             dt.Rows.Add("POS_Brand");
             dt.Rows.Add("POS_Category");
             dt.Rows.Add("POS_Item");
             dt.Rows.Add("POS_ItemCommeal");
             dt.Rows.Add("POS_ItemImage");
             dt.Rows.Add("POS_ItemMultiCode");
             dt.Rows.Add("POS_Unit");
             dt.Rows.Add("POS_Vendor");
             return dt;
         }
         /// <summary>
         /// 读取最新的数据
         /// </summary>
         public static List<TableObject> GetNewestByListExtend(DataTable dt, string DownTime)
         {
             List<TableObject> dlist = new List<TableObject>();
             if (dt == null)
             {
                 return dlist;
             }
             foreach (DataRow dr in dt.Rows)
             {
                 TableObject dmodel = new TableObject();
                 dmodel.tableName = dr["name"].ToString();
                 string sql = string.Empty;
                      // Every table in this list is filtered by CreatedTime or LastUpdateTime,
                      // with no per-table exceptions. A table lacking those columns is dropped by
                      // the catch below.
                      sql = string.Format(" SELECT * FROM {0} WHERE (CreatedTime>=@DownTime) OR (LastUpdateTime>=@DownTime)",
                                                     dmodel.tableName);
                 try
                 {
                     DataSet ds = TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql, new SQLiteParameter[] { new SQLiteParameter("@DownTime", DownTime) });
                     if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                     {
                         dmodel.dt = ds.Tables[0];
                         dlist.Add(dmodel);
                     }
                 }
                 catch
                 {
                 }
             }
             return dlist;
         }
         /// <summary>
         /// 下载最新数据Json
         /// </summary>
         /// <param name="DownloadNewTime"></param>
         /// <returns></returns>
         public static string RealPushItemJsonText(string DownloadNewTime)
         {
             try
             {
                 // Same time normalisation as DownloadNewestJsonText. An unparseable time makes
                 // the method return null.
                 string systime = Convert.ToDateTime(DownloadNewTime).ToString("yyyy-MM-dd HH:mm:ss");
                 TableOjbectMaster dtoject = new TableOjbectMaster();
                 dtoject.page = -1;
                 JsonFile<TableOjbectMaster> josntext = new JsonFile<TableOjbectMaster>();
                 DataTable dt = new DataTable();
                 dt = null;
                 dt = DownloadNewestTableNameExtend();
                 if (dt != null && dt.Rows.Count > 0)
                 {
                     // The payload has the same TableOjbectMaster shape, with page -1, that
                     // DownloadNewest parses.
                     dtoject.DataList = GetNewestByListExtend(dt, systime.ToString());
                 }
                 return josntext.GetJsonString(dtoject);
             }
             catch (Exception ex)
             {
                 Log.SaveLogBySocket(string.Format("获得最新推送数据Json,错误{0}", ex.ToString()));
                 return null;
             }
         }

         /// <summary>
         /// 定时推送商品
         /// </summary>
         public static void RealPushItem() 
         {
             DateTime daytime = DateTime.Now;
             // The window covers the last ten minutes. Rows created or updated since then are
             // pushed.
             daytime = daytime.AddMinutes(-10);
             string systime = daytime.ToString("yyyy-MM-dd HH:mm:ss");
             // The "$Newest" prefix is always present, so newest is never empty. When the JSON
             // builder returns null, the message is just "$Newest".
             string newest = "$Newest" + RealPushItemJsonText(systime);
             if (!string.IsNullOrEmpty(newest))
             {
                 // ServeSend sends the message out through SocketServe on every call.
                 SocketServe.ServeSend(newest);
             }
         }
    }
}
