/*
 * Stores commission and performance settings under the key "bonusSetting". Each flag is kept as a
 * string with a default and paired with a bool getter that reads it on every call. Most flags are
 * opt-in and true only for "1". The two cost-deduction flags default to "1" and are opt-out, false
 * only for "0". bsStaffPerfList holds comma-separated numbers, which BsStaffPerfList turns into a
 * fresh list of decimals on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// Marked serializable, so the auto-property backing fields also take part in serialization.
    /// </summary>
    [Serializable]
    public class CommissionYaltyMaster
    {
        /// <summary>
        /// 激活类型常量
        /// </summary>
        public string ParamType
        { get { return "bonusSetting"; } }

        /// <summary>
        /// 提成是否计入零售额
        /// </summary>
        public string bsPrice { get; set; } = "0";
        /// <summary>
        /// Opt-in: the initializer gives "0", so BsPrice is false until bsPrice is set to exactly
        /// "1". Null and empty also give false.
        /// </summary>
        public bool BsPrice {
            get
            {
                bool b = false;
                if (!string.IsNullOrEmpty(this.bsPrice) && this.bsPrice.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }

        /// <summary>
        /// 提成是否扣项目成本
        /// </summary>
		public string bsExCost { get; set; } = "1";
        /// <summary>
        /// Opt-out: false only when bsExCost is exactly "0". Null, empty or any other text keeps
        /// cost deduction on.
        /// </summary>
        public bool BsExCost
        {
            get
            {
                bool b = true;
                if (!string.IsNullOrEmpty(this.bsExCost) && this.bsExCost.Equals("0"))
                {
                    b = false;
                }
                return b;
            }
        }

        /// <summary>
        /// 提成是否扣项目服务成本
        /// </summary>
		public string bsExServiceCost { get; set; } = "1";
        /// <summary>
        /// Same opt-out rule as BsExCost, applied to bsExServiceCost.
        /// </summary>
        public bool BsExServiceCost
        {
            get
            {
                bool b = true;
                if (!string.IsNullOrEmpty(this.bsExServiceCost) && this.bsExServiceCost.Equals("0"))
                {
                    b = false;
                }
                return b;
            }
        }
       
        /// <summary>
        /// 提成包含赠送项目
        /// </summary>
        public string bsFreeItem { get; set; } = "0";
        /// <summary>
        /// Same opt-in rule as BsPrice: only "1" gives true.
        /// </summary>
        public bool BsFreeItem
        {
            get
            {
                bool b = false;
                if (!string.IsNullOrEmpty(this.bsFreeItem) && this.bsFreeItem.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }
       
        /// <summary>
        /// 服务员工提成
        /// </summary>
        public string bsStaffWork { get; set; } = "0";
        public bool BsStaffWork
        {
            get
            {
                bool b = false;
                if (!string.IsNullOrEmpty(this.bsStaffWork) && this.bsStaffWork.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }
       
        /// <summary>
        /// 归属顾问业绩
        /// </summary>
        public string bsBelongStaff { get; set; } = "0";
        public bool BsBelongStaff
        {
            get
            {
                bool b = false;
                if (!string.IsNullOrEmpty(this.bsBelongStaff) && this.bsBelongStaff.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }
      

        /// <summary>
        /// 消费顾客贡献(基础顾问)
        /// </summary>
        public string bsCustStaff { get; set; } = "0";
        public bool BsCustStaff
        {
            get
            {
                bool b = false;
                if (!string.IsNullOrEmpty(this.bsCustStaff) && this.bsCustStaff.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }

        /// <summary>
        /// 消费顾客贡献(销售顾问提成%)
        /// </summary>
        public decimal bsSellStaff { get; set; }

        /// <summary>
        /// 按服务人员布数
        /// </summary>
		public string bsMultiServiceStaff { get; set; } = "0";
        public bool BsMultiServiceStaff
        {
            get
            {
                bool b = false;
                if (!string.IsNullOrEmpty(this.bsMultiServiceStaff) && this.bsMultiServiceStaff.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }
        /// <summary>
        /// 业绩是否可修改
        /// </summary>
        public string bsMultiStaffPerf { get; set; } = "0";
        public bool BsMultiStaffPerf
        {
            get
            {
                bool b = false;
                if (!string.IsNullOrEmpty(this.bsMultiStaffPerf) && this.bsMultiStaffPerf.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }
        /// <summary>
        /// 修改后的顾问业绩集合
        /// </summary>
        public string bsStaffPerfList { get; set; }
        /// <summary>
        /// Builds a new list on every read, so edits to the returned list are not kept. Set
        /// bsStaffPerfList to change the values.
        /// </summary>
        public List<decimal> BsStaffPerfList
        {
            get
            {
                List<decimal> lstStaffPerf = new List<decimal>();
                // Null or empty text yields an empty list.
                if (!string.IsNullOrEmpty(this.bsStaffPerfList)&& this.bsStaffPerfList.Length>0)
                {
                    try
                    {
                        // Splits on commas only. Each piece is parsed with the current culture,
                        // and spaces around a number are accepted, so "10, 20.5" gives 10 and
                        // 20.5.
                        List<string> lst = this.bsStaffPerfList.Split(',').ToList();
                        if (lst != null && lst.Count > 0)
                        {
                            lst.ForEach(p =>
                            {
                                // An unparsable or empty entry, as in "10,,20", throws. The catch
                                // below swallows the exception and returns only the values parsed
                                // before it, so "10,x,20" gives just 10.
                                lstStaffPerf.Add(decimal.Parse(p));
                            });
                        }
                    }
                    catch { }
                }
                return lstStaffPerf;
            }
        }
    }
}
