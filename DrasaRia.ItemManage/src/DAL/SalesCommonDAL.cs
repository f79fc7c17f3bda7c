/*
 * Reads sales documents (header, detail lines, payments and extension rows) and a payment-based
 * summary per handover. The CommonParam flag YunVersionData picks the data source. When it is
 * false, GetListById and GetSalesHextbyId query through the SQLHelper singleton. When it is true,
 * they use Common.Utils.GetDataSet, and GetListById then fills the detail lines' printer settings
 * with a second query through SQLHelper. GetListSales and GetListDetailByHandoverId always use
 * Common.Utils.GetDataSet. Several methods return null rather than an empty table when nothing is
 * found.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    public class SalesCommonDAL
    {
        #region 查找销售单据
        /// <summary>
        /// 查找销售单据
        /// </summary>
        /// <param name="strId"></param>
        /// <returns></returns>
        public DataSet GetListById(string strId,bool searchPrinter)
        {
            // Both branches return four tables in a fixed order that callers address by index: 0
            // header, 1 detail lines by LineNo, 2 payments, 3 extension. With searchPrinter, table
            // 1 also carries printKitSeting and printLabSeting from POS_itemext, which are DBNull
            // for lines with no extension row.
            StringBuilder strSql = new StringBuilder();
            if (!CommonParam.GetInstance().YunVersionData)
            {
                strSql.Append(" SELECT * FROM POS_SalesH WHERE Id=@Id;");
                if (searchPrinter)
                {
                    strSql.Append(" SELECT B.printKitSeting, B.printLabSeting, A.* FROM POS_SalesDetail A LEFT JOIN POS_itemext B ON A.ItemId=B.Id WHERE A.SalesId=@Id Order by A.LineNo;");
                }
                else
                {
                    strSql.Append(" SELECT A.* FROM POS_SalesDetail A WHERE A.SalesId=@Id Order by A.LineNo;");
                }
                strSql.Append(" SELECT * FROM POS_SalesPay WHERE SalesId=@Id;");
                strSql.Append(" SELECT * FROM POS_SalesH_ext WHERE Id=@Id;");
                SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id",  DbType.String,50)
                                    };
                parameters[0].Value = strId;
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            }
            else
            {
                strSql.Append(" SELECT * FROM POS_SalesH WHERE Id=@Id;");
                // Empty-string placeholders give the detail table the two printer columns in this
                // mode too, so the shape matches the other branch; they stay empty when
                // searchPrinter is false.
                strSql.Append(" SELECT '' printKitSeting,'' printLabSeting,A.* FROM POS_SalesDetail A WHERE A.SalesId=@Id Order by A.LineNo;");
                strSql.Append(" SELECT * FROM POS_SalesPay WHERE SalesId=@Id;");
                strSql.Append(" SELECT * FROM POS_SalesH_ext WHERE Id=@Id;");
                SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id",  DbType.String,50)
                                    };
                parameters[0].Value = strId;
                var dsRet = Common.Utils.GetDataSet(strSql.ToString(), false, parameters);
                if (searchPrinter && dsRet != null)
                {
                    // dsRet is checked for null before Tables[1] is read, so a null result is
                    // returned as is.
                    var dtDetail = dsRet.Tables[1];
                    if (dsRet != null && dtDetail.Rows.Count > 0)
                    {
                        DataView dv = new DataView(dtDetail);
                        // The distinct ItemId values drive a single IN query: three distinct items
                        // become @ItemId0,@ItemId1,@ItemId2, each bound once, however many lines
                        // share an item.
                        DataTable dtOfDistin = dv.ToTable(true, new string[] { "ItemId" });
                        if (dtOfDistin != null && dtOfDistin.Rows != null && dtOfDistin.Rows.Count > 0)
                        {
                            List<string> lstStrId = new List<string>();
                            dtOfDistin.Select().ToList().ForEach(p => lstStrId.Add(p["ItemId"] + ""));
                            List<string> lstParamName = new List<string>();
                            List<SQLiteParameter> kitParams = new List<SQLiteParameter>();
                            for (int i = 0; i < lstStrId.Count; i++)
                            {
                                lstParamName.Add("@ItemId" + i);
                                kitParams.Add(new SQLiteParameter("@ItemId" + i, lstStrId[i]));
                            }
                            string sqlKit = string.Format("select printKitSeting, printLabSeting,id FROM POS_itemext where id in ({0})", string.Join(",", lstParamName));
                            var dsKit = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sqlKit, kitParams.ToArray());
                            if (dsKit != null && dsKit.Tables != null && dsKit.Tables[0].Rows != null && dsKit.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow item in dsKit.Tables[0].Rows)
                                {
                                    // Every detail line carrying this item receives the extension
                                    // values, so two lines of one item both get them. The values
                                    // are turned into strings, so a DBNull setting becomes an
                                    // empty string.
                                    DataRow[] arrRow = dtDetail.Select("ItemId='" + item["Id"] + "'");
                                    if (arrRow != null && arrRow.Count() > 0)
                                    {
                                        foreach (var detailRow in arrRow)
                                        {
                                            detailRow["printKitSeting"] = item["printKitSeting"] + "";
                                            detailRow["printLabSeting"] = item["printLabSeting"] + "";
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // AcceptChanges commits the filled-in columns so the returned rows carry no
                    // pending modifications.
                    dsRet.AcceptChanges();
                }
                return dsRet;
            }
        }
        #endregion

        #region 查找销售单据扩展信息
        /// <summary>
        /// 查找销售单据扩展信息
        /// </summary>
        /// <param name="strId"></param>
        /// <returns></returns>
        public DataTable GetSalesHextbyId(string strId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM POS_SalesH_ext WHERE Id=@Id;");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id",  DbType.String,50)
                                    };
            parameters[0].Value = strId;
            // The source follows the same flag as GetListById. The extension table is returned
            // only when it has rows; otherwise the result is null.
            DataSet dsRet = null;
            if (!CommonParam.GetInstance().YunVersionData)
            {
                dsRet = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            }
            else
            {
                dsRet = Common.Utils.GetDataSet(strSql.ToString(), false, parameters);
            }
            if (dsRet != null && dsRet.Tables != null && dsRet.Tables[0] != null && dsRet.Tables[0].Rows.Count > 0)
            {
                return dsRet.Tables[0];
            }
            return null;
        }
        #endregion

        #region 按第三方交易号查找支付记录
        /// <summary>
        /// 按第三方交易号查找支付记录
        /// </summary>
        /// <param name="thirdCode"></param>
        /// <returns></returns>
        public DataSet GetListSales(string thirdCode)
        {
            StringBuilder strSql = new StringBuilder();
            // Matches the code against either PayTransId or LklRemark, with COLLATE NOCASE
            // ignoring ASCII letter case, so a single code can return payments from several sales.
            strSql.Append(" SELECT Id,StoreId,PayAmt,POSId,PayDate,IsUpload,CreatedTime,CreatedBy,SalesId,SalesNo,LineNo,ChangeFlag,PayId,PayCode,PayName " +
                "FROM POS_SalesPay WHERE PayTransId=@Id COLLATE NOCASE OR LklRemark=@Id COLLATE NOCASE;");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id",  DbType.String,50)
                                    };
            parameters[0].Value = thirdCode;
            return Common.Utils.GetDataSet(strSql.ToString(), false, parameters);
        }
        #endregion

        #region 获取交班销售单中蛋券销售数量
        public DataTable GetListDetailByHandoverId(string handoverId)
        {
            StringBuilder strSql = new StringBuilder();
            // First step: the ids of sales in this handover that were paid with PayCode 'DJQ' and
            // whose Define1 contains the quoted text.
            strSql.Append(" SELECT SalesId FROM POS_SalesPay WHERE HandoverId=@handoverId and PayCode='DJQ' and Define1 like '%蛋券%'");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@HandoverId",  DbType.String, 50)
                                    };
            parameters[0].Value = handoverId;
            DataSet ds = Common.Utils.GetDataSet(strSql.ToString(), false, parameters);
            strSql.Clear();
            // The second step reuses the builder after Clear and gives each SalesId its own
            // parameter. A sale with two qualifying payments appears twice in the IN list, which
            // does not double its quantities, because IN only tests membership.
            if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
            {
                string salesIds = "";
                List<string> lstParam = new List<string>();
                List<SQLiteParameter> lstSqlParam = new List<SQLiteParameter>();
                lstSqlParam.Add(new SQLiteParameter("@HandoverId", handoverId));
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    string paramName = "@SalesId" + lstParam.Count;
                    lstParam.Add(paramName);
                    lstSqlParam.Add(new SQLiteParameter(paramName, row["SalesId"].ToString()));
                }
                salesIds = string.Join(",", lstParam);
                // Sums SalesQty per ItemName over the lines of those sales in the same handover,
                // so lines of one item name from separate sales add into one row. Null is returned
                // when either step finds nothing.
                strSql.Append(" SELECT t.ItemName,SUM(t.SalesQty) as SalesQty from POS_SalesDetail t where HandoverId=@HandoverId and SalesId in(" + salesIds + ") GROUP BY t.ItemName;");
                ds = Common.Utils.GetDataSet(strSql.ToString(), false, lstSqlParam.ToArray());
                if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                {
                    return ds.Tables[0];
                }
            }
            return null;
        }
        #endregion
    }
}
