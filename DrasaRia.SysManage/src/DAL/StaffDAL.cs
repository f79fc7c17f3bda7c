/*
 * Data access for staff records. Query methods share a base of non-deleted POS_Staff rows,
 * optionally joined to POS_Store for StoreCode, and append a caller fragment with its parameters.
 * DataTableToList reads columns tolerantly through GetString, then calls SetPerm. SetPerm turns
 * the comma-separated CashierCommission codes into one boolean property per PermCodes entry, plus
 * the management code list and flags. The class also soft-deletes staff by a list of ids and reads
 * substore permission and category commission settings.
 */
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
    /// 数据访问类:POS_Staff 员工
    /// </summary>
    public class StaffDAL
    {
        /// <summary>
        /// 收银权限(CashierCommission)中的权限码, 与 BaseForm.Authorize 的值相同; 员工的同名权限属性
        /// 在权限码列表含有该码时为 true. 1000 以上的码为禁止/特殊标记(见 FrmVerifyLogin).
        /// </summary>
        private static readonly Dictionary<string, int> PermCodes = new Dictionary<string, int>
        {
            {"CreateSales",1},{"SingleChangePrice",2},{"SingleDiscount",3},{"TotalDiscount",4},{"NoTicketReturn",5},
            {"TicketReturn",6},{"VoidTicket",7},{"StockQuery",8},{"OpenBox",9},{"ReprintTicket",10},{"Recharge",11},
            {"TimesEffective",12},{"DataClear",13},{"EditItems",15},{"OrderGoods",16},{"PurchaseGoods",17},
            {"TransferCargo",18},{"StockTake",19},{"BadDebt",20},{"BulkCancel",22},{"AbridgedQuantity",23},
            {"PayEnforce",31},{"TakeBackBills",32},{"DeleteBills",33},{"WmTovoid",34},{"ItemManage",53},{"SysManage",57},
            {"AddCustomer",1001},{"EditCustomer",1002},{"ProhibitFreeAmt",1004},{"WholesType",1005},{"IsPromotion",1006},
            {"BlindHandOver",1007},{"MainGive",1008},{"PreCardReSet",1009},{"ProhibitBills",1010},{"CustTimesTR",1011},
            {"CustPointBlanking",1012},{"PriceAdjustment",1013},{"NoCardQueryCust",1014},{"CustTimesBuy",1016},
            {"CutQuantity",1017},{"NegativeRecharge",1018},{"ProhibitCustGrade",1019},{"AddItem",1020},
            {"OnlyAccurateSelectCust",1021},{"IsChargeTrans",1022},{"IsHiddenCustPoint",1023},{"HandOverDayEnd",1024},
            {"UpdateReturnAmt",1025},{"UpdateGZFee",1026},{"RightOfCollectingSilver",1027},{"IsUpdateCustCode",1029},{"IsUpdateSalesTest",1030},
            {"SingleLsChangePriceAi",1031},{"IsPaymentTermAdd",1032},{"ExchangePrice",1033},{"AllOrders",1035},
            {"IsUpdateCustPwd",123456}
        };

        /// <summary>
        /// strWhere 接在 "WHERE A.IsDelete=0" 之后, 须以 " AND" 开头; 列名前缀 A. 为员工表.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // With an empty fragment every non-deleted staff member is returned. The LEFT JOIN
            // keeps staff whose StoreId matches no store, with StoreCode left null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT A.*,B.StoreCode FROM POS_Staff A LEFT JOIN POS_Store B ON A.StoreId=B.Id WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.Append(" ORDER BY A.StaffCode ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // This count has no join, so a fragment shared with GetList may only reference A.
            // columns; a condition on B.StoreCode would fail here.
            strSql.Append("SELECT count(1) FROM POS_Staff A WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar becomes 0; otherwise the count is converted with Convert.ToInt32.
            return count == null ? 0 : Convert.ToInt32(count);
        }

        /// <summary>
        /// pageIndex 从 1 开始.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT A.*,B.StoreCode FROM POS_Staff A LEFT JOIN POS_Store B ON A.StoreId=B.Id WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The offset skips earlier pages: pageSize 20 and pageIndex 3 give limit 20 offset 40,
            // so rows 41 to 60 are returned. pageIndex 1 gives offset 0.
            strSql.AppendFormat(" ORDER BY A.StaffCode limit {0} offset {1} ", pageSize, pageSize * (pageIndex - 1));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 逻辑删除多个员工, ids 以逗号分隔.
        /// </summary>
        public bool DeleteByMultiId(string ids)
        {
            // Each trimmed id gets its own numbered parameter. "a, b" becomes @Id0='a' and
            // @Id1='b', and the SQL reads IN (@Id0,@Id1). An empty item, as from a trailing comma,
            // becomes an empty-string value.
            string[] arrId = ids.Split(',');
            SQLiteParameter[] parameters = new SQLiteParameter[arrId.Length];
            for (int i = 0; i < arrId.Length; i++)
            {
                parameters[i] = new SQLiteParameter("@Id" + i, DbType.String, 50);
                parameters[i].Value = arrId[i].Trim();
            }
            string strSql = string.Format("UPDATE POS_Staff SET IsDelete=1,IsUpload=0 WHERE Id IN ({0}) ", string.Join(",", parameters.Select(p => p.ParameterName)));
            // Rows are only flagged IsDelete=1, never removed, and IsUpload is reset to 0. The
            // result is true when at least one row was updated.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql, parameters) > 0;
        }

        /// <summary>
        /// 总部分店权限(POS_Substore_Permmgr), 只下载本店的记录.
        /// </summary>
        public DataSet GetSubstorePermmgr()
        {
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("SELECT * FROM POS_Substore_Permmgr LIMIT 1 ", null);
        }

        /// <summary>
        /// 导购员品类提成设置(pos_salesman_catesetting), 带品类编码与员工编号、名称.
        /// </summary>
        public DataSet GetCateSettingList()
        {
            // Both joins are LEFT, so a setting whose category or staff row is missing still
            // appears with null codes. Only the setting's own isDelete is filtered.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("SELECT A.*,C.CateCode cateCode,S.StaffCode,S.StaffName FROM pos_salesman_catesetting A LEFT JOIN POS_Category C ON A.cateId=C.Id LEFT JOIN POS_Staff S ON A.staffId=S.Id WHERE A.isDelete=0 ", null);
        }

        /// <summary>
        /// 空值列保持属性默认值; 权限属性由 CashierCommission 的权限码得出.
        /// </summary>
        public List<StaffMaster> DataTableToList(DataTable dt)
        {
            List<StaffMaster> list = new List<StaffMaster>();
            if (dt == null || dt.Rows.Count == 0)
            {
                return list;
            }
            foreach (DataRow dr in dt.Rows)
            {
                StaffMaster model = new StaffMaster();
                // GetString returns null for a missing column as well as for DBNull. That lets the
                // same mapping serve GetList results, which carry StoreCode, and tables without
                // it.
                model.Id = GetString(dr, "Id");
                model.StoreId = GetString(dr, "StoreId");
                model.StoreCode = GetString(dr, "StoreCode");
                model.StaffCode = GetString(dr, "StaffCode");
                model.StaffName = GetString(dr, "StaffName");
                model.Password = GetString(dr, "Password");
                model.StaffTypeNo = GetString(dr, "StaffTypeNo");
                model.TelNo = GetString(dr, "TelNo");
                model.qxPass = GetString(dr, "qxPass");
                model.icPass = GetString(dr, "icPass");
                model.shoppeId = GetString(dr, "shoppeId");
                model.userMacIp = GetString(dr, "userMacIp");
                model.planNo = GetString(dr, "planNo");
                model.CommonCommission = GetString(dr, "CommonCommission");
                model.CashierCommission = GetString(dr, "CashierCommission");
                model.CreatedBy = GetString(dr, "CreatedBy");
                model.openIcPass = DataParse.GetInt(GetString(dr, "openIcPass"));
                model.Disabled = DataParse.GetInt(GetString(dr, "Disabled"));
                model.IsSys = DataParse.GetInt(GetString(dr, "IsSys"));
                model.SalesDeductRate = DataParse.GetDecimal(GetString(dr, "SalesDeductRate"));
                model.MinDiscount = DataParse.GetDecimal(GetString(dr, "MinDiscount"));
                model.MinDiscountValue = DataParse.GetDecimal(GetString(dr, "MinDiscountValue"));
                // Must run after CashierCommission is assigned, because SetPerm derives every
                // permission property from it.
                SetPerm(model);
                list.Add(model);
            }
            return list;
        }

        private static string GetString(DataRow dr, string column)
        {
            if (!dr.Table.Columns.Contains(column) || dr[column] == DBNull.Value)
            {
                return null;
            }
            return dr[column].ToString();
        }

        /// <summary>
        /// 权限码的比对方式同 FrmVerifyLogin: 两位补零, 逗号分隔. 管理权限(MangePerm/IsMangePerm)同登录:
        /// 含 51 至 58 任一码; ManageList 为其中所含的码.
        /// </summary>
        private static void SetPerm(StaffMaster model)
        {
            // Splits and trims the codes into a set. "1,02, 9" gives {"1","02","9"}, and a null or
            // empty value gives {""}, so every permission ends up false.
            HashSet<string> codes = new HashSet<string>((model.CashierCommission ?? string.Empty).Split(',').Select(p => p.Trim()));
            foreach (KeyValuePair<string, int> perm in PermCodes)
            {
                // Each PermCodes key must name a settable bool property of StaffMaster, or the
                // reflection call fails. Codes are padded to two digits: 2 becomes "02" and
                // matches the "02" above, while 1 becomes "01", which "1" does not match. Codes of
                // 1000 and up are compared unchanged.
                typeof(StaffMaster).GetProperty(perm.Key).SetValue(model, codes.Contains(perm.Value.ToString().PadLeft(2, '0')), null);
            }
            // 管理后台(FrmSys)按 ManageList 列出菜单: 一级菜单编码即 51 至 58 的管理权限码.
            model.ManageList = codes.Where(p => string.CompareOrdinal(p, "51") >= 0 && string.CompareOrdinal(p, "58") <= 0 && p.Length == 2).ToList();
            model.MangePerm = model.ManageList.Count > 0;
            // IsMangePerm is the integer form of MangePerm: 1 when any management code is present,
            // else 0.
            model.IsMangePerm = model.MangePerm ? 1 : 0;
        }
    }
}
