/*
 * Reads approved price-adjustment lines for a paged report and counts them for the pager.
 * SysAdjust and SysAdjustCount wrap the same joined subquery of adjustment headers, their detail
 * lines and items. Each appends the caller's filter and parameters after WHERE 1=1 and sends the
 * text through the shared SQLHelper instance. Only SysAdjust adds ordering and LIMIT/OFFSET.
 */
using System.Linq;
using System.Text;
using DrasaRia.TData;
using System.Data.SQLite;
using System.Data;
namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 系统价格调整记录表查询
    /// </summary>
   public class SysAdjustDAL
    {
        /// <summary>
        /// 查询
        /// </summary>
        public DataSet SysAdjust(string strWhere, SQLiteParameter[] parameter,int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            if (SQLHelper.DBType == DBSQLType.SQLite)
            {
                // The subquery gives one row per non-deleted detail line of a non-deleted header
                // with AdjPStatuts=1. A header with no detail drops out, since dl.IsDelete is NULL
                // for it. AdjPType codes PP, RP and WSP become purchase, retail and wholesale
                // price labels, and any other code becomes the member price label.
                strSql.Append("SELECT * FROM (SELECT H.AdjPDate,H.AdjPNo,CASE WHEN H.AdjPType = 'PP' THEN '进货价' WHEN H.AdjPType = 'RP' THEN '零售价' WHEN H.AdjPType='WSP' THEN '批发价'");
                strSql.Append(" ELSE '会员价' END TypeName,i.SelfNum,dl.ItemCode,dl.ItemName,dl.UnitName,dl.CateName,dl.OrgPrice1,dl.NewPrice1,H.AdjRemark,H.CreatedTime,H.ApproedByName,H.ApproedDate,H.AdjPType");
                strSql.Append(" FROM POS_AdjustPriceH H LEFT JOIN POS_AdjustPriceDetail dl ON H.Id=dl.AdjPId LEFT JOIN POS_Item i ON dl.ItemId=i.Id WHERE H.IsDelete=0 AND dl.IsDelete=0 AND H.AdjPStatuts=1) WHERE 1=1");
            }
            else
            {
                strSql.Append("SELECT * FROM (SELECT H.AdjPDate,H.AdjPNo,CASE WHEN H.AdjPType = 'PP' THEN '进货价' WHEN H.AdjPType = 'RP' THEN '零售价' WHEN H.AdjPType='WSP' THEN '批发价'");
                strSql.Append(" ELSE '会员价' END TypeName,i.SelfNum,dl.ItemCode,dl.ItemName,dl.UnitName,dl.CateName,dl.OrgPrice1,dl.NewPrice1,H.AdjRemark,H.CreatedTime,H.ApproedByName,H.ApproedDate,H.AdjPType");
                strSql.Append(" FROM POS_AdjustPriceH H LEFT JOIN POS_AdjustPriceDetail dl ON H.Id=dl.AdjPId LEFT JOIN POS_Item i ON dl.ItemId=i.Id WHERE H.IsDelete=0 AND dl.IsDelete=0 AND H.AdjPStatuts=1) WHERE 1=1");
            }
            // strWhere is appended as-is after WHERE 1=1, so it must begin with AND and may name
            // only subquery columns such as AdjPType or AdjPDate; its placeholders are bound from
            // parameter.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Pages are 1-based: pageSize 20 and pageIndex 3 give LIMIT 20 OFFSET 40, newest
            // AdjPDate first.
            strSql.AppendFormat(" order by AdjPDate desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 合计
        /// </summary>
        public DataTable SysAdjustCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT COUNT(*) as ReCount FROM (SELECT H.AdjPDate,H.AdjPNo,CASE WHEN H.AdjPType = 'PP' THEN '进货价' WHEN H.AdjPType = 'RP' THEN '零售价' WHEN H.AdjPType='WSP' THEN '批发价'");
            strSql.Append(" ELSE '会员价' END TypeName,i.SelfNum,dl.ItemCode,dl.ItemName,dl.UnitName,dl.CateName,dl.OrgPrice1,dl.NewPrice1,H.AdjRemark,H.CreatedTime,H.ApproedByName,H.ApproedDate,H.AdjPType");
            strSql.Append(" FROM POS_AdjustPriceH H LEFT JOIN POS_AdjustPriceDetail dl ON H.Id=dl.AdjPId LEFT JOIN POS_Item i ON dl.ItemId=i.Id WHERE H.IsDelete=0 AND dl.IsDelete=0 AND H.AdjPStatuts=1) WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
           
            // Same rows and filter as SysAdjust without paging, so the single ReCount value in the
            // first table is the pager's total.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
    }
}
