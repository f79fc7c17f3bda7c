/*
 * Stores and reads printer settings in the SQLite table pos_store_printer, sending every statement
 * through the helper from SQLHelper.GetInstance().GetSQLHelper(). Add and Update run their
 * statements at once, while DeleteCommand only builds a soft-delete statement for the caller to
 * run. The read methods skip soft-deleted rows (IsDelete=0) and take a raw where-fragment,
 * appended after that filter, together with the parameters it refers to. DataTableToList turns the
 * returned tables into StorePrinter objects. Add, Update and the delete all set the upload flag to
 * 0, and Add and Update both blank tagTemplate unless printerType is "L".
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
   /// <summary>
   /// Holds no state, so any instance behaves the same and each call opens its own round trip
   /// through the shared SQL helper.
   /// </summary>
   public  class StorePrinterDAL
    {
       /// <summary>
       /// Inserts one new row and returns true only if the helper reports at least one affected
       /// row. The caller must supply id, because the statement does not generate one.
       /// </summary>
       public bool Add(StorePrinter model)
       {

           StringBuilder strSql = new StringBuilder();

           strSql.Append("insert into pos_store_printer(");
           strSql.Append("id,storeId,printerName,printerFace,printerDI,printerType,printQty,paperWidth,beepEnable,autoCut,printMode,isDelete,isUpload,createdBy,createdTime,lastUpdateBy,lastUpdateTime,printerSpec,tagTemplate)");
           strSql.Append(" values (");
           // isDelete and isUpload are written as literal 0 rather than bound, so a new row always
           // starts live and not yet uploaded, whatever the model holds.
           strSql.Append("@id,@storeId,@printerName,@printerFace,@printerDI,@printerType,@printQty,@paperWidth,@beepEnable,@autoCut,@printMode,0,0,@createdBy,@createdTime,@lastUpdateBy,@lastUpdateTime,@printerSpec,@tagTemplate)");
           // The array order must match the assignments below by index, since the values are set
           // by position. SQLite binds them to the statement by name.
           SQLiteParameter[] parameter ={
                                           new SQLiteParameter("@id", DbType.String, 50),
                                           new SQLiteParameter("@storeId", DbType.String, 50),
                                               new SQLiteParameter("@printerName", DbType.String, 30),
                                               new SQLiteParameter("@printerFace", DbType.String, 1),
                                               new SQLiteParameter("@printerDI", DbType.String, 32),
                                               new SQLiteParameter("@printerType", DbType.String, 5),
                                                 new SQLiteParameter("@printQty", DbType.Int32),
                                                   new SQLiteParameter("@paperWidth", DbType.Int32),
                                               new SQLiteParameter("@beepEnable",DbType.String, 10),
                                               new SQLiteParameter("@autoCut", DbType.String, 10),
                                                 new SQLiteParameter("@printMode", DbType.Int32),
                                               new SQLiteParameter("@CreatedBy", DbType.String, 50),
                                               new SQLiteParameter("@createdTime", DbType.String, 50),
                                               new SQLiteParameter("@LastUpdateBy", DbType.String, 19),
                                               new SQLiteParameter("@LastUpdateTime", DbType.String, 50),
                                               new SQLiteParameter("@printerSpec", DbType.String, 50),

                                               new SQLiteParameter("@tagTemplate", DbType.String, 20)};

           // Changes the caller's model in place: a printer whose type is not "L" ends up with an
           // empty tagTemplate, both in the row and in the object passed in.
           if (model.printerType != "L")
               model.tagTemplate = string.Empty;

           parameter[0].Value = model.id;
           parameter[1].Value = model.storeId;
           parameter[2].Value = model.printerName;
           parameter[3].Value = model.printerFace;
           parameter[4].Value = model.printerDI;
           parameter[5].Value = model.printerType;
           parameter[6].Value = model.printQty;
           parameter[7].Value = model.paperWidth;
           parameter[8].Value = model.beepEnable;
           parameter[9].Value = model.autoCut;
           parameter[10].Value = model.printMode;
           parameter[11].Value = model.createdBy;
           parameter[12].Value = model.createdTime;
           parameter[13].Value = model.lastUpdateBy;
           parameter[14].Value = model.lastUpdateTime;
           parameter[15].Value = model.printerSpec;
               parameter[16].Value = model.tagTemplate;
               // ExecuteNonQuery returns the affected-row count. A result of 0 maps to false, and
               // an exception from the helper passes to the caller unhandled.
               if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameter) > 0)
               {
                   return true;
               }
               else
               {
                   return false;
               }
           
       }

       /// <summary>
       /// Returns the statement and its parameter without running it, so the caller can run it
       /// later, for example together with other commands.
       /// </summary>
       public DBSQLCommand DeleteCommand(string Id)
       {
           DBSQLCommand model = new DBSQLCommand();
           StringBuilder strSql = new StringBuilder();
           // Soft delete: the row stays in the table with IsDelete=1, so every query below that
           // filters on IsDelete=0 hides it, and IsUpload is reset to 0 as it is on Update.
           strSql.Append(" update pos_store_printer set IsDelete=1,IsUpload=0 where id=@id ");

           SQLiteParameter[] parameters ={
                                         new SQLiteParameter("@id",DbType.String,50)};
           parameters[0].Value = Id;
           model.Sql = strSql.ToString();
           model.Parameters = parameters;
           return model;
       }

       /// <summary>
       /// Overwrites the editable columns of the row matching model.id and returns true if a row
       /// was changed. A missing id matches nothing and yields false. storeId, createdBy,
       /// createdTime and isDelete are left as stored.
       /// </summary>
       public bool Update(StorePrinter model)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append("update pos_store_printer set ");
           strSql.Append("printerName=@printerName,");
           strSql.Append("printerFace=@printerFace,");
           strSql.Append("printerDI=@printerDI,");
           strSql.Append("printerType=@printerType,");
           strSql.Append("printQty=@printQty,");
           strSql.Append("paperWidth=@paperWidth,");
           strSql.Append("beepEnable=@beepEnable,");
           strSql.Append("autoCut=@autoCut,");
           strSql.Append("printMode=@printMode,");
           strSql.Append("lastUpdateTime=@lastUpdateTime,");
           strSql.Append("lastUpdateBy=@lastUpdateBy,");
           strSql.Append("isUpload=@isUpload,");
           strSql.Append("printerSpec=@printerSpec, ");

           strSql.Append("tagTemplate=@tagTemplate ");

           strSql.Append(" where id=@id ");


            SQLiteParameter[] parameter ={
                                           new SQLiteParameter("@id", DbType.String, 50),
                                               new SQLiteParameter("@printerName", DbType.String, 30),
                                               new SQLiteParameter("@printerFace", DbType.String, 1),
                                               new SQLiteParameter("@printerDI", DbType.String, 32),
                                               new SQLiteParameter("@printerType", DbType.String, 5),
                                                 new SQLiteParameter("@printQty", DbType.Int32),
                                                   new SQLiteParameter("@paperWidth", DbType.Int32),
                                               new SQLiteParameter("@beepEnable",DbType.String, 10),
                                               new SQLiteParameter("@autoCut", DbType.String, 10),
                                                 new SQLiteParameter("@printMode", DbType.Int32),
                                               new SQLiteParameter("@lastUpdateBy", DbType.String, 19),
                                               new SQLiteParameter("@lastUpdateTime", DbType.String, 50),
                                               new SQLiteParameter("@isUpload", DbType.Int32),
                                               new SQLiteParameter("@printerSpec", DbType.String, 50), 
                                               new SQLiteParameter("@tagTemplate", DbType.String, 20)};

            // Applies the same rule as Add and also changes the caller's model: tagTemplate is
            // kept only for printerType "L".
            if (model.printerType != "L")
                model.tagTemplate = string.Empty;

           parameter[0].Value = model.id;
           parameter[1].Value = model.printerName;
           parameter[2].Value = model.printerFace;
           parameter[3].Value = model.printerDI;
           parameter[4].Value = model.printerType;
           parameter[5].Value = model.printQty;
           parameter[6].Value = model.paperWidth;
           parameter[7].Value = model.beepEnable;
           parameter[8].Value = model.autoCut;
           parameter[9].Value = model.printMode;
           parameter[10].Value = model.lastUpdateBy;
           parameter[11].Value = model.lastUpdateTime;
           // isUpload is always set to 0 here, regardless of model.isUpload, so every edit clears
           // the flag.
           parameter[12].Value = 0;
           parameter[13].Value = model.printerSpec;
           parameter[14].Value = model.tagTemplate;
           if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameter) > 0)
           {
               return true;
           }
           else
           {
               return false;
           }
       }

       /// <summary>
       /// 根据条件获取找到的顶多少条数据
       /// </summary>
       /// <param name="strWhere"></param>
       /// <returns></returns>
       public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append("select count(1) FROM pos_store_printer WHERE IsDelete=0 ");
           if (!string.IsNullOrEmpty(strWhere))
           {
               strSql.Append(strWhere);
           }
           object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
           if (rowCount == null)
           {
               return 0;
           }
           else
           {
               return Convert.ToInt32(rowCount);
           }
       }

       /// <summary>
       /// 根据条件获取找到的列表信息
       /// </summary>
       /// <param name="strWhere"></param>
       /// <returns></returns>
       public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append("SELECT * FROM pos_store_printer WHERE IsDelete=0 ");
           if (!string.IsNullOrEmpty(strWhere))
           {
               strSql.Append(strWhere);
           }
           // The page numbers are formatted straight into the SQL text, not bound as parameters.
           strSql.AppendFormat(" order by createdTime asc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);

           return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
       }

       /// <summary>
       /// 获取
       /// </summary>
       /// <param name="strWhere"></param>
       /// <param name="parameter"></param>
       /// <returns></returns>
       public DataSet GetKStorePrinterList(string strWhere, SQLiteParameter[] parameter)
       {
           StringBuilder strSql = new StringBuilder();

           strSql.Append("select * from POS_Store_Printer WHERE IsDelete=0 AND printerType='K' ORDER BY createdTime desc;");

           return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
       }


       /// <summary>
       /// Maps each row to a new StorePrinter in table order. A null or empty table gives an empty
       /// list, not null. Every column named below must exist in the table, or the DataRow indexer
       /// throws, so this suits results from "SELECT *" on this table.
       /// </summary>
       public List<StorePrinter> DataTableToList(DataTable dt)
       {
           List<StorePrinter> modelList = new List<StorePrinter>();
           if (dt != null && dt.Rows.Count > 0)
           {
               for (int i = 0; i < dt.Rows.Count; i++)
               {
                   DataRow dr = dt.Rows[i];
                   StorePrinter model = new StorePrinter();
                   if (dr["id"] != DBNull.Value)
                   {
                       model.id = dr["id"].ToString();
                   }
                   if (dr["storeId"] != null)
                   {
                       model.storeId = dr["storeId"].ToString();
                   }
                   if (dr["printerName"] != null)
                   {
                       model.printerName = dr["printerName"].ToString();
                   }
                   if (dr["printerFace"] != null)
                   {
                       model.printerFace = dr["printerFace"].ToString();
                   }
                   // Values whose text is empty are skipped, so the property keeps the default set
                   // by StorePrinter's constructor or initializers.
                   if (dr["printerDI"] != null && dr["printerDI"].ToString() != "")
                   {
                       model.printerDI =  dr["printerDI"].ToString();
                   }
                   if (dr["printerType"] != null)
                   {
                       model.printerType =  dr["printerType"].ToString();
                   }
                   if (dr["printQty"] != null && dr["printQty"].ToString() != "")
                   {
                       // int.Parse throws a FormatException if the column holds non-numeric text,
                       // which stops the whole conversion.
                       model.printQty = int.Parse(dr["printQty"].ToString());
                   }
                   if (dr["paperWidth"] != null && dr["paperWidth"].ToString() != "")
                   {
                       model.paperWidth = int.Parse(dr["paperWidth"].ToString());
                   }
                   if (dr["beepEnable"] != null && dr["beepEnable"].ToString() != "")
                   {
                       model.beepEnable = dr["beepEnable"].ToString();
                   }
                   if (dr["autoCut"] != null && dr["autoCut"].ToString() != "")
                   {
                       model.autoCut = dr["autoCut"].ToString();
                   }
                   if (dr["printMode"] != null && dr["printMode"].ToString() != "")
                   {
                       model.printMode = int.Parse(dr["printMode"].ToString());
                   }
                   if (dr["printerSpec"] != null && dr["printerSpec"].ToString() != "")
                   {
                       model.printerSpec = dr["printerSpec"].ToString();
                   }
                   if (dr["isDelete"] != null && dr["isDelete"].ToString() != "")
                   {
                       model.isDelete = int.Parse(dr["isDelete"].ToString());
                   }
                   if (dr["isUpload"] != null && dr["isUpload"].ToString() != "")
                   {
                       model.isUpload = int.Parse(dr["isUpload"].ToString());
                   }
                   if (dr["createdBy"] != null && dr["createdBy"].ToString() != "")
                   {
                       model.createdBy = dr["createdBy"].ToString();
                   }
                   if (dr["createdTime"] != null && dr["createdTime"].ToString() != "")
                   {
                       model.createdTime = dr["createdTime"].ToString();
                   }
                   if (dr["lastUpdateBy"] != null && dr["lastUpdateBy"].ToString() != "")
                   {
                       model.lastUpdateBy = dr["lastUpdateBy"].ToString();
                   }
                   if (dr["lastUpdateTime"] != null && dr["lastUpdateTime"].ToString() != "")
                   {
                       model.lastUpdateTime = dr["lastUpdateTime"].ToString();
                   }

                   // printerSpec and tagTemplate are copied only when their text is non-empty, so
                   // an empty stored value is indistinguishable from the model's default.
                   if (dr["tagTemplate"] != null && dr["tagTemplate"].ToString() != "")
                   {
                       model.tagTemplate = dr["tagTemplate"].ToString();
                   }
                   
                   modelList.Add(model);
               }
           }
           return modelList;
       }


       /// <summary>
       /// 验证名称
       /// </summary>
       /// <param name="id"></param>
       /// <param name="name"></param>
       /// <returns></returns>
       public bool IsExistName(string id, string name)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append("Select count(id) from pos_store_printer where IsDelete = 0 ");
           List<SQLiteParameter> parameters = new List<SQLiteParameter>();
           // Each filter is added only when its argument is non-empty. With an empty name the
           // query counts all live rows except id, so any other printer makes it return true.
           if (!string.IsNullOrEmpty(name))
           {
               strSql.Append(" and printerName= @printerName ");
               parameters.Add(new SQLiteParameter("@printerName", name));
           }
           if (!string.IsNullOrEmpty(id))
           {
               strSql.Append(" and id <> @id ");
               parameters.Add(new SQLiteParameter("@id", id));
           }

           // The count is compared as text with "0", so any non-zero count means the name is
           // taken.
           if (SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters.ToArray()).ToString() != "0")
           {
               return true;
           }
           else
           {
               return false;
           }
       }

       /// <summary>
       /// 验证打印机物理地址
       /// </summary>
       /// <param name="id"></param>
       /// <param name="name"></param>
       /// <returns></returns>
       public bool IsExistPrinterDI(string id, string name,string type)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append("Select count(id) from pos_store_printer where IsDelete = 0 ");
           List<SQLiteParameter> parameters = new List<SQLiteParameter>();
           if (!string.IsNullOrEmpty(name))
           {
               strSql.Append(" and printerDI= @printerDI ");
               parameters.Add(new SQLiteParameter("@printerDI", name));
           }
           if (!string.IsNullOrEmpty(id))
           {
               strSql.Append(" and id <> @id ");
               parameters.Add(new SQLiteParameter("@id", id));
           }

           if (!string.IsNullOrEmpty(type))
           {
               strSql.Append(" and printerType=@type ");
               parameters.Add(new SQLiteParameter("@type", type));
           }

           // True when the count of matching live rows, other than id, is non-zero.
           if (SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters.ToArray()).ToString() != "0")
           {
               return true;
           }
           else
           {
               return false;
           }
       }


       /// <summary>
       /// 前台读取数据
       /// </summary>
       /// <param name="strWhere"></param>
       /// <param name="parameter"></param>
       /// <returns></returns>
       public DataSet GetListByPages(string strWhere, SQLiteParameter[] parameter)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append("SELECT * FROM pos_store_printer WHERE IsDelete=0 AND IFNULL(printerDI,'')<>'' ");
           if (!string.IsNullOrEmpty(strWhere))
           {
               strSql.Append(strWhere);
           }
           return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
       }
    }
}
