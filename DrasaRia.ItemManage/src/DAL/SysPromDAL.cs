/*
 * Lists promotions with one row per promotion target for a paged report, and counts promotion rows
 * for the pager. SysProm unions four selects: single items, brands, categories, and headers whose
 * ReductItemType is ALL. It turns codes into display labels, then applies the outer delete filter,
 * the caller's strWhere, ordering and LIMIT/OFFSET. SysPromCount runs its own simpler join and
 * returns a scalar, and both send SQL through the shared SQLHelper instance.
 */
using System;
using System.Linq;
using System.Text;
using DrasaRia.TData;
using System.Data.SQLite;
using System.Data;
namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 系统促销记录查询
    /// </summary>
    public class SysPromDAL
    {
        /// <summary>
        /// 查询
        /// </summary>
        public DataSet SysProm(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // SKU branch: SelfNum, IsDelete, name and retail price come from POS_Item, and only
            // non-deleted promotion items under non-deleted headers are kept. Its column names
            // name the whole UNION result, so later branches put other values in the same
            // positions.
            strSql.Append("SELECT * FROM (SELECT IT.SelfNum,	IT.IsDelete,IT.ItemName,IT.RetailPrice,PI.ItemCode,H.PromCode,H.PromName,");
            // GradeName maps PromGradeId NONE, VIP and NOVIP to fixed audience labels; any other
            // id is looked up in POS_CustGrade and gives that grade's name, or NULL when none
            // matches.
            strSql.Append("CASE	WHEN H.PromGradeId='NONE' THEN'会员和非会员' WHEN H.PromGradeId = 'VIP' THEN '所有会员' WHEN H.PromGradeId = 'NOVIP' THEN'非会员' ELSE c.GradeName ");
            strSql.Append("END AS GradeName,CASE	WHEN H.PromType = 'S' THEN'特价' WHEN H.PromType = 'D' THEN	'全场折扣' WHEN H.PromType = 'F' THEN	'满减' WHEN H.PromType = 'C' THEN	'第二件特价' ELSE '组合价' END PromType,");
            // TACK joins one numeral per enabled weekday in Monday-to-Sunday order, e.g. EFMon,
            // EFWed and EFFri set to 1 give '一三五'; no enabled days give an empty string.
            strSql.Append(" (CASE WHEN H.EFMon = 1 THEN '一' ELSE '' END ");
            strSql.Append("|| CASE  WHEN H.EFTue = 1 THEN   '二' ELSE '' END || CASE  WHEN H.EFWed = 1 THEN   '三' ELSE '' END || CASE  ");
            strSql.Append("WHEN H.EFThu = 1 THEN   '四' ELSE '' END || CASE  WHEN H.EFFri = 1 THEN   '五' ELSE '' END || CASE  WHEN H.EFSat = 1 THEN   '六' ELSE '' END ");
            strSql.Append("|| CASE  WHEN H.EFSun = 1 THEN   '日' ELSE '' END ) AS 'TACK',PI.ItemValue,H.PromStartDate,H.PromEndDate,H.PromStartTime,H.PromEndTime,");
            // Status 0 and 2 get their own labels; every other value, NULL included, falls to the
            // third label.
            strSql.Append("CASE   WHEN H.Status = 0 THEN '未审核'  WHEN H.Status = 2 THEN '终止' ELSE '已审核' END Status,  CASE WHEN PI.ItemType = 'SKU' THEN   '商品' ELSE ' ' END ItemType, ");
            // PromNew builds a rule text by concatenation: PromType F with FullAmount 100 and
            // ReduceAmount 20 gives '满100减20'. Types S and C pair the retail price with
            // PI.ItemValue, and other types get an empty string.
            strSql.Append("CASE WHEN H.PromType = 'F' THEN'满' || H.FullAmount || '减' || H.ReduceAmount  WHEN H.PromType = 'S' THEN  '原价' || IT.RetailPrice || '特价' || PI.ItemValue  WHEN H.PromType = 'C' ");
            strSql.Append("THEN '第二件特价->' || '原价' || IT.RetailPrice || '特价' || PI.ItemValue WHEN H.PromType = 'D' THEN '全场折扣->' || '消费金额' || H.FullAmount || '全场折扣' || H.ReduceAmount ");
            strSql.Append("ELSE '' END 'PromNew'  FROM POS_PromH H  LEFT JOIN POS_PromItem PI ON H.Id = PI.PromId LEFT JOIN POS_CustGrade c ON c.Id=H.PromGradeId");
            strSql.Append(" LEFT JOIN POS_Item IT ON IT.Id=PI.ItemId  WHERE    PI.ItemType = 'SKU'     AND PI.IsDelete = 0  AND H.IsDelete = 0  ");
            // UNION, not UNION ALL, drops rows that match in every column.
            strSql.Append(" UNION ");
            // Brand branch: BrandName fills the ItemName column and IsUpload the RetailPrice
            // column, SelfNum is blank, IsDelete is the header's, and PromNew covers only types F
            // and D.
            strSql.Append(" SELECT '' as SelfNum,H.IsDelete,IT.BrandName,IT.IsUpload,PI.ItemCode,H.PromCode,H.PromName,CASE	WHEN H.PromGradeId = 'NONE' THEN	'会员和非会员' ");
            strSql.Append(" WHEN H.PromGradeId = 'VIP' THEN'所有会员' WHEN H.PromGradeId = 'NOVIP' THEN	'非会员' ELSE c.GradeName END AS GradeName,  CASE    WHEN H.PromType = 'S' THEN  '特价' ");
            strSql.Append(" WHEN H.PromType = 'D' THEN'全场折扣' WHEN H.PromType = 'F' THEN'满减' WHEN H.PromType = 'C' THEN'第二件特价' ELSE '组合价' END PromType, (CASE WHEN H.EFMon = 1 THEN    '一' ELSE '' END ");
            strSql.Append(" || CASE  WHEN H.EFTue = 1 THEN   '二' ELSE '' END || CASE  WHEN H.EFWed = 1 THEN   '三' ELSE '' END || CASE WHEN H.EFThu = 1 THEN  '四' ELSE '' END");
            strSql.Append(" || CASE  WHEN H.EFFri = 1 THEN   '五' ELSE '' END || CASE  WHEN H.EFSat = 1 THEN   '六' ELSE '' END || CASE WHEN H.EFSun = 1 THEN   '日' ELSE '' END) AS 'TACK',");
            strSql.Append(" PI.ItemValue,	H.PromStartDate,	H.PromEndDate,	H.PromStartTime,	H.PromEndTime,CASE WHEN H.Status = 0 THEN      '未审核'       WHEN H.Status = 2 THEN");
            strSql.Append("      '终止' ELSE '已审核'     END Status, CASE     WHEN PI.ItemType = 'BRAND' THEN     '品牌' ELSE ' '   END ItemType, CASE    WHEN H.PromType = 'F' THEN");
            strSql.Append("  '满' || H.FullAmount || '减' || H.ReduceAmount    WHEN H.PromType = 'D' THEN  '全场折扣->' || '消费金额' || H.FullAmount || '全场折扣' || H.ReduceAmount  ELSE '' ");
            strSql.Append("END 'PromNew' FROM POS_PromH H LEFT JOIN POS_PromItem PI ON H.Id = PI.PromId   LEFT JOIN POS_CustGrade c ON c.Id=H.PromGradeId ");
            strSql.Append("  LEFT JOIN POS_Brand IT ON IT.Id=PI.ItemId WHERE PI.ItemType = 'BRAND'   AND PI.IsDelete = 0  ");
            strSql.Append(" UNION ");
            // Category branch mirrors the brand one, with CateName in the ItemName column,
            // POS_Category as the lookup and the category label in ItemType.
            strSql.Append(" SELECT	'' as SelfNum,H.IsDelete,	IT.CateName,IT.IsUpload,PI.ItemCode,	H.PromCode,	H.PromName,	CASE	WHEN H.PromGradeId = 'NONE' THEN	'会员和非会员' ");
            strSql.Append(" 	WHEN H.PromGradeId = 'VIP' THEN	'所有会员' WHEN H.PromGradeId = 'NOVIP' THEN'非会员' ELSE c.GradeName END AS GradeName,  CASE    WHEN H.PromType = 'S' THEN  '特价' ");
            strSql.Append(" WHEN H.PromType = 'D' THEN	'全场折扣' WHEN H.PromType = 'F' THEN	'满减' WHEN H.PromType = 'C' THEN	'第二件特价' ELSE '组合价' END PromType, (CASE    WHEN H.EFMon = 1 THEN   '一' ELSE '' END");
            strSql.Append(" || CASE  WHEN H.EFTue = 1 THEN   '二' ELSE '' END || CASE  WHEN H.EFWed = 1 THEN   '三' ELSE '' END || CASE  WHEN H.EFThu = 1 THEN  '四' ELSE '' END || CASE");
            strSql.Append("  WHEN H.EFFri = 1 THEN   '五' ELSE '' END || CASE  WHEN H.EFSat = 1 THEN   '六' ELSE '' END || CASE WHEN H.EFSun = 1 THEN   '日' ELSE '' END) AS 'TACK',PI.ItemValue,");
            strSql.Append("	H.PromStartDate,	H.PromEndDate,	H.PromStartTime,	H.PromEndTime,	CASE	WHEN H.Status = 0 THEN  '未审核' WHEN H.Status = 2 THEN    '终止' ELSE '已审核' END Status, ");
            strSql.Append("CASE WHEN PI.ItemType = 'CATEGORY' THEN  '类别' ELSE ' ' END ItemType, CASE 	WHEN H.PromType = 'F' THEN  '满' || H.FullAmount || '减' || H.ReduceAmount    WHEN H.PromType = 'D' THEN '全场折扣->' || '消费金额' || H.FullAmount ");
            strSql.Append("|| '全场折扣' || H.ReduceAmount ELSE '' END 'PromNew' FROM POS_PromH H LEFT JOIN POS_PromItem PI ON H.Id = PI.PromId LEFT JOIN POS_CustGrade c ON c.Id=H.PromGradeId ");
            strSql.Append("LEFT JOIN POS_Category IT ON IT.Id=PI.ItemId  WHERE PI.ItemType = 'CATEGORY' AND PI.IsDelete = 0  ");
            strSql.Append(" UNION ");
            // Whole-store branch reads no POS_PromItem row. It puts the fixed label in the
            // item-name column, zeros for price and ItemValue, and an empty ItemCode.
            strSql.Append(" SELECT '' as SelfNum,H.IsDelete,	'所有商品',	0,	'',	H.PromCode,	H.PromName,	CASE	WHEN H.PromGradeId = 'NONE' THEN	'会员和非会员' ");
            strSql.Append("     WHEN H.PromGradeId = 'VIP' THEN	'所有会员'	WHEN H.PromGradeId = 'NOVIP' THEN	'非会员' ELSE c.GradeName END AS GradeName,	CASE	WHEN H.PromType = 'S' THEN 	'特价' ");
            strSql.Append("     WHEN H.PromType = 'D' THEN	'全场折扣' WHEN H.PromType = 'F' THEN	'满减' WHEN H.PromType = 'C' THEN	'第二件特价' ELSE '组合价' 	END PromType, (CASE	");
            strSql.Append("     WHEN H.EFMon = 1 THEN '一' ELSE '' END ||CASE	WHEN H.EFTue = 1 THEN '二' ELSE '' END ||CASE	WHEN H.EFWed = 1 THEN	'三' ELSE '' END || ");
            strSql.Append("     CASE   WHEN H.EFThu = 1 THEN	'四' ELSE '' END ||CASE	WHEN H.EFFri = 1 THEN	'五' ELSE '' END ||CASE	WHEN H.EFSat = 1 THEN	'六' ELSE '' END || ");
            strSql.Append("     CASE  WHEN H.EFSun = 1 THEN	'日' ELSE '' END ) AS 'TACK',0,	H.PromStartDate,	H.PromEndDate,	H.PromStartTime,	H.PromEndTime,	CASE	WHEN H.Status = 0 THEN");
            strSql.Append("     	'未审核' 	WHEN H.Status = 2 THEN	'终止' ELSE '已审核' END Status,CASE	WHEN H.ReductItemType = 'ALL' THEN	'商品' ELSE ' ' END ItemType,CASE	WHEN H.PromType = 'F' THEN	'满' || ");
            strSql.Append("     H.FullAmount || '减' || H.ReduceAmount 	WHEN H.PromType = 'D' THEN'全场折扣->' || '消费金额' || H.FullAmount || '全场折扣' || H.ReduceAmount ELSE '' END 'PromNew'");
            strSql.Append("     FROM POS_PromH H	LEFT JOIN POS_CustGrade c ON c.Id = H.PromGradeId WHERE	H.ReductItemType = 'ALL'  ");
            // The outer filter checks the header IsDelete in the branches for all goods, brands
            // and categories. In the SKU branch it checks the item's own IsDelete flag instead,
            // and that branch leaves out a deleted header in its own WHERE.
            strSql.Append(" ) kkk WHERE  IsDelete = 0  ");
            // strWhere follows the outer WHERE, so it must start with AND and use the union's
            // column names; PromType, Status, GradeName and ItemType hold display labels there,
            // not stored codes.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Descending PromCode, then paging: pageSize 10 with pageIndex 2 skips 10 rows.
            strSql.AppendFormat(" order by PromCode desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 合计
        /// </summary>
        public int SysPromCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Joins headers to POS_PromItem, POS_Item and POS_CustGrade, one row per promotion
            // item row plus one for a header with none, keeping header IsDelete=0. strWhere may
            // name only IsDelete, SelfNum, ItemName, ItemCode, PromCode, PromName, GradeName,
            // PromType (as a label), PromStartDate and PromEndDate.
            strSql.Append("SELECT count(1) FROM (SELECT H.IsDelete,IT.SelfNum,IT.ItemName,PI.ItemCode,H.PromCode,H.PromName,c.GradeName,CASE WHEN H.PromType='S' THEN '特价' WHEN H.PromType='D' THEN '全场折扣' WHEN H.PromType='F' THEN '满减'  WHEN H.PromType='C' THEN '第二件特价' ELSE '组合价' END PromType ,H.PromStartDate,H.PromEndDate");
            strSql.Append(" FROM POS_PromH H LEFT JOIN POS_PromItem PI ON H.Id = PI.PromId");
            strSql.Append(" LEFT JOIN POS_Item IT ON IT.Id=PI.ItemId");
            strSql.Append(" LEFT JOIN POS_CustGrade c ON c.Id=H.PromGradeId  ) kk WHERE IsDelete=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The scalar is the count; a null result is returned as 0, otherwise it is converted
            // to int.
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (countValue == null)
            {
                return 0;
            }
            return Convert.ToInt32(countValue);
        }
    }
}
