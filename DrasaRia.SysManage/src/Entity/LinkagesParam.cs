/*
 * Holds cross-module linkage switches under the key "LinkagesParam", each a string defaulting to
 * "0" with a bool view computed on each read. All four bool views are opt-in and give true only
 * for exactly "1", so null, empty and any other text read as off. custRechargeIsPBank has no bool
 * view and stays raw text.
 */
using System;

namespace DrasaRia.SysManage.Entity
{
    public class LinkagesParam
    {
        /// <summary>
        /// 激活类型常量
        /// </summary>
        public string ParamType
        { get { return "LinkagesParam"; } }

        /// <summary>
        /// 是否联动分红管理登入
        /// </summary>
        public string fbadmLoginSy { get; set; } = "0";
        /// <summary>
        /// The name drops the prefix: LoginSy reads fbadmLoginSy.
        /// </summary>
        public bool LoginSy
        {
            get {
                bool b = false;
                if (!string.IsNullOrEmpty(this.fbadmLoginSy) && this.fbadmLoginSy.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }

        /// <summary>
        /// 仓库管理是否下发门店折扣
        /// </summary>
        public string subStoreDisc { get; set; } = "0";
        /// <summary>
        /// StoreDisc and StoreMinDis read different fields, subStoreDisc and subStoreMinDis, and
        /// can differ.
        /// </summary>
        public bool StoreDisc
        {
            get {
                bool b = false;
                if (!string.IsNullOrEmpty(this.subStoreDisc) && this.subStoreDisc.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }

        /// <summary>
        /// 员工离职后是否自动禁用账户
        /// </summary>
        public string subStaffStatus { get; set; } = "0";
        /// <summary>
        /// Reads subStaffStatus. Values like "true" or "Y" still give false.
        /// </summary>
        public bool StaffStatus
        {
            get {
                bool b = false;
                if (!string.IsNullOrEmpty(this.subStaffStatus) && this.subStaffStatus.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }

        /// <summary>
        /// 仓库管理是否设置门店折扣
        /// </summary>
        public string subStoreMinDis { get; set; } = "0";
        public bool StoreMinDis
        {
            get
            {
                bool b = false;
                if (!string.IsNullOrEmpty(this.subStoreMinDis) && this.subStoreMinDis.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }

        /// <summary>
        /// 储值明细是否现充值现支取为T金额
        /// </summary>
        public string custRechargeIsPBank { get; set; } = "0";
    }
}
