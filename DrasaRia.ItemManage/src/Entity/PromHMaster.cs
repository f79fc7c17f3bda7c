/*
 * Holds one promotion header as plain get/set data and derives typed views from its raw codes.
 * Each time it is read, a read-only property maps PromType, ReductItemType, promDateType,
 * limitDateRange or limitDisSameItem onto an enum, label or flag, and nothing is cached. Every
 * setter here is a bare assignment, so a derived value always follows whatever raw code was last
 * stored and no setter checks or changes another member. The tiered settings arrive as JSON text
 * in tdsetting and TdItems parses them into a TdItem, whose own properties map its tdprom and
 * tddis codes and whose tdList holds condition and result pairs. The child lists lstPromItem and
 * lstPromStore may be null; PromItemCount treats a null list as zero.
 */
using System;
using System.Collections.Generic;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Promotion header. Every member type must stay serializable, lstPromItem and lstPromStore
    /// included.
    /// </summary>
    [Serializable]
    public class PromHMaster
    {
        #region 字段

        /// <summary>
        /// Backing fields for the properties below. Some names differ from their properties:
        /// _sellerid backs StoreId and _promno backs PromCode, so search by field when tracing
        /// where a value is stored.
        /// </summary>
        private string _id;
        private string _sellerid;
        private string _promno;
        private string _promname;
        private string _promtype;
        private DateTime _promstartdate;
        private DateTime _promenddate;
        private string _promstarttime;
        private string _promendtime;
        private string _promremark;
        private int _efmon;
        private int _eftue;
        private int _efwed;
        private int _efthu;
        private int _effri;
        private int _efsat;
        private int _efsun;
        /// <summary>
        /// Status code; Hstatus turns it into a label.
        /// </summary>
        private int _status;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _aprrovedby;
        private DateTime? _aprrovedtime;
        private string _lastupdatetime;
        private string _lastupdateby;
        private string _createdName;
        private string _aprrovedName;
        private int? _isdelete;
        private string _promStoreCode;
        private string _promCustGrade;
        /// <summary>
        /// These five fields are public, so callers can write them directly as well as through
        /// CustGradeId, GradeName, LineNo, CreatedByAccount and AprrovedByAccount; both routes
        /// share the same storage.
        /// </summary>
        public string _custGradeId;
        public string _gradeName;
        public int? _lineNo;
        public string _createdByAccount;
        public string _aprrovedByAccount;
        public string Id { get { return _id; } set { _id = value; } }
        public string StoreId { get { return _sellerid; } set { _sellerid = value; } }
        public string PromCode { get { return _promno; } set { _promno = value; } }
        public string PromName { get { return _promname; } set { _promname = value; } }
        /// <summary>
        /// Raw promotion code; PromTypeE and PromTypeName both derive their results from it, with
        /// different case rules.
        /// </summary>
        public string PromType { get { return _promtype; } set { _promtype = value; } } //促销方式
        public PromTypeEnum PromTypeE
        {
            get
            {
                // Starts at the enum's zero value. Codes that match no branch return that value,
                // which is not always NULL.
                PromTypeEnum type = new PromTypeEnum();
                // Only null or empty text reaches NULL; unknown non-empty text skips every branch.
                if (string.IsNullOrEmpty(PromType))
                {
                    type = PromTypeEnum.NULL;
                }
                else if (string.Compare(PromType, "S", true) == 0)//特价促销
                {
                    // Codes and enum members do not match one to one: S maps to P, F to Q, C to R
                    // and DZ to T, while D, G, TD and HG keep their own names.
                    type = PromTypeEnum.P;

                }
                else if (string.Compare(PromType, "D", true) == 0)//折扣促销
                {
                    type = PromTypeEnum.D;
                }
                else if (string.Compare(PromType, "F", true) == 0)//满减促销
                {
                    type = PromTypeEnum.Q;
                }
                else if (string.Compare(PromType, "C", true) == 0)//第二件折扣
                {
                    type = PromTypeEnum.R;
                }
                else if (string.Compare(PromType, "G", true) == 0)//套餐促销
                {
                    type = PromTypeEnum.G;
                }
                else if (string.Compare(PromType, "DZ", true) == 0)//搭赠促销
                {
                    type = PromTypeEnum.T;
                }
                else if (string.Compare(PromType, "TD", true) == 0)//梯度促销
                {
                    type = PromTypeEnum.TD;
                }
                else if (string.Compare(PromType, "HG", true) == 0)//换购促销
                {
                    type = PromTypeEnum.HG;
                }
                // For example, PromType "X" matches no branch and returns the value that new
                // PromTypeEnum() produced.
                return type;
            }
        }
        public string PromTypeName
        {
            get
            {
                // Unlike PromTypeE this compare is case-sensitive, so "s" maps to type P but is
                // named "无促销".
                if (this.PromType == "S") return "特价促销";
                if (this.PromType == "D") return "折扣促销";
                if (this.PromType == "F") return "满减促销";
                if (this.PromType == "C") return "第二件折扣";
                if (this.PromType == "G") return "套餐促销";
                if (this.PromType == "DZ") return "搭赠促销";
                if (this.PromType == "TD") return "梯度促销";
                if (this.PromType == "HG") return "换购促销";
                // Null, empty, lowercase and unknown codes all end here.
                return "无促销";
            }
        }
        /// <summary>
        /// Dates are DateTime while the start and end times are separate strings; this class never
        /// combines them or checks that the start comes before the end.
        /// </summary>
        public DateTime PromStartDate { get { return _promstartdate; } set { _promstartdate = value; } }
        public DateTime PromEndDate { get { return _promenddate; } set { _promenddate = value; } }
        public string PromStartTime { get { return _promstarttime; } set { _promstarttime = value; } }
        public string PromEndTime { get { return _promendtime; } set { _promendtime = value; } }
        public string PromRemark { get { return _promremark; } set { _promremark = value; } }
        /// <summary>
        /// One int per weekday; none of the derived properties in this class reads them.
        /// </summary>
        public int EFMon { get { return _efmon; } set { _efmon = value; } }
        public int EFTue { get { return _eftue; } set { _eftue = value; } }
        public int EFWed { get { return _efwed; } set { _efwed = value; } }
        public int EFThu { get { return _efthu; } set { _efthu = value; } }
        public int EFFri { get { return _effri; } set { _effri = value; } }
        public int EFSat { get { return _efsat; } set { _efsat = value; } }
        public int EFSun { get { return _efsun; } set { _efsun = value; } }
        public int Status { get { return _status; } set { _status = value; } }
        public string Hstatus //状态描述
        {
            get
            {
                // Any status other than 0 or 1, negative values too, shows as terminated.
                if (Status == 0)
                {
                    return "未审核";
                }
                else if (Status == 1)
                {
                    return "已审核";
                }
                else
                {
                    return "终止";
                }
            }
        }



        public int IsUpload { get { return _isupload; } set { _isupload = value; } }
        public string CreatedTime { get { return _createdtime; } set { _createdtime = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        public string AprrovedBy { get { return _aprrovedby; } set { _aprrovedby = value; } }
        /// <summary>
        /// Nullable, unlike PromStartDate and PromEndDate, so callers must handle null.
        /// </summary>
        public DateTime? AprrovedTime { get { return _aprrovedtime; } set { _aprrovedtime = value; } }
        public string LastUpdateTime { get { return _lastupdatetime; } set { _lastupdatetime = value; } }
        public string LastUpdateBy { get { return _lastupdateby; } set { _lastupdateby = value; } }
        public string CreatedName { get { return _createdName; } set { _createdName = value; } }
        public string AprrovedName { get { return _aprrovedName; } set { _aprrovedName = value; } }
        /// <summary>
        /// Nullable int, so an unset record holds null rather than 0.
        /// </summary>
        public int? IsDelete { get { return _isdelete; } set { _isdelete = value; } }
        #endregion
        public DataState ObjectState { get; set; }
        public string PromStoreCode { get { return _promStoreCode; } set { _promStoreCode = value; } }
        public string PromCustGrade { get { return _promCustGrade; } set { _promCustGrade = value; } }
        public string CustGradeId { get { return _custGradeId; } set { _custGradeId = value; } }
        public string GradeName { get { return _gradeName; } set { _gradeName = value; } }
        /// <summary>
        /// Reads and writes the public _lineNo field, so a direct write to that field shows here
        /// too.
        /// </summary>
        public int? LineNo { get { return _lineNo; } set { _lineNo = value; } }
        public string PromGradeId { get; set; }
        /// <summary>
        /// Nullable amounts and multiple with no derived logic in this class; null stays null.
        /// </summary>
        public decimal? FullAmount { get; set; }
        public decimal? ReduceAmount { get; set; }
        public int? ReduceMultiple { get; set; }
        public string ReductItemType { get; set; }

        public ReductType ReductTypeS
        {
            get
            {
                // Every check runs in turn with no else, so the last match wins. Null and empty
                // both give Empty; "SKU" and "ITEM" both give SKU; unknown text keeps the zero
                // value.
                ReductType type = new ReductType();
                // This check is the only way to get Empty, because the later comparisons use ""
                // for null and "" matches none of them.
                if (string.IsNullOrEmpty(this.ReductItemType))
                {
                    type = ReductType.Empty;
                }
                // The ?? "" turns null into empty text before ToUpper, so no check below can throw
                // on a null code.
                if ((this.ReductItemType ?? "").ToUpper() == "ALL")
                {
                    type = ReductType.ALL;
                }
                // Upper-casing first makes the match case-insensitive; for example "item" becomes
                // "ITEM" and gives SKU.
                if ((this.ReductItemType ?? "").ToUpper() == "SKU" || (this.ReductItemType ?? "").ToUpper() == "ITEM")//商品
                {
                    type = ReductType.SKU;
                }
                if ((this.ReductItemType ?? "").ToUpper() == "BRAND")//品牌
                {
                    type = ReductType.BRAND;
                }
                if ((this.ReductItemType ?? "").ToUpper() == "CATEGORY")//分类
                {
                    type = ReductType.CATEGORY;
                }
                if ((this.ReductItemType ?? "").ToUpper() == "VENDOR")//供应商
                {
                    type = ReductType.VENDOR;
                }
                return type;
            }
        }
        /// <summary>
        /// Not read by ReductTypeS; only ReductItemType drives the enum.
        /// </summary>
        public string OldReductItemType { get; set; }
        public string Define1 { get; set; }
        public string Define2 { get; set; }
        public string Define3 { get; set; }
        public string Define4 { get; set; }
        public string CreatedByAccount { get { return _createdByAccount; } set { _createdByAccount = value; } }
        public string AprrovedByAccount { get { return _aprrovedByAccount; } set { _aprrovedByAccount = value; } }
        /// <summary>
        /// May be null; PromItemCount guards against that, but other readers of this list must
        /// check it themselves.
        /// </summary>
        public List<PromItemMaster> lstPromItem { get; set; }
        public int PromItemCount
        {
            get
            {
                // For example, a list of three items gives 3 and a null list gives 0.
                if (lstPromItem != null)
                    return lstPromItem.Count;
                return 0;
            }
        }
        /// <summary>
        /// No property here guards this list against null.
        /// </summary>
        public List<PromStoreMaster> lstPromStore { get; set; }
        public string ItemId { get; set; }
        public string ItemCode { get; set; }
        /// <summary>
        /// 是否参与积分
        /// </summary>
        public int joinPoint { get; set; } = 1;
        /// <summary>
        /// 客户享受折扣
        /// </summary>
        public string isCustLapDisc { get; set; } = "0";
        /// <summary>
        /// 任意条件
        /// </summary>
        public int limitDisSameItem { get; set; } = 1;
        /// <summary>
        /// 折扣率
        /// </summary>
        public decimal discRateValue { get; set; } = 0.00M;
        /// <summary>
        /// 促销活动日期方式   W-按周；M-按月
        /// </summary>
        public string promDateType { get; set; }
        /// <summary>
        /// promDateType has no default, so a new record reads as weekly here.
        /// </summary>
        public PromDateType PromDateTypeS
        {
            get
            {
                // Null, empty and "W" in any case give W; only "M" gives monthly, and any other
                // text falls back to W.
                PromDateType type = PromDateType.W;
                if (string.IsNullOrEmpty(this.promDateType) || string.Compare(this.promDateType, "W", true) == 0)//按周执行
                {
                    type = PromDateType.W;
                }
                // Runs after the weekly check and overrides it; "m" upper-cases to "M" and also
                // gives monthly.
                if ((this.promDateType ?? "").ToUpper() == "M")//按月执行
                {
                    type = PromDateType.M;
                }
                return type;
            }
        }
        /// <summary>
        /// Kept as raw text; this class does not parse or check it.
        /// </summary>
        public string promMonthDate { get; set; }
        /// <summary>
        /// 不促销日期
        /// </summary>
        public string promForbidDate { get; set; }
        /// <summary>
        /// joinPoint defaults to 1, so a new record joins points unless it is set to 0.
        /// </summary>
        public bool IsJoinPoint
        {
            get
            {
                bool result = true;
                // Only 0 excludes the promotion from points; any other number includes it.
                if (joinPoint == 0)
                {
                    result = false;
                }
                return result;
            }
        }
        /// <summary>
        /// Defaults to 0, so a new record gives Empty from DateRangeType.
        /// </summary>
        public int limitDateRange { get; set; }
        public LimitDateRangeType DateRangeType
        {
            get
            {
                // Values outside 0 to 5 give Empty, just as 0 does.
                LimitDateRangeType type = LimitDateRangeType.Empty;
                // The checks are independent ifs, but the values differ, so at most one matches;
                // for example 3 gives EBaoProm.
                if (limitDateRange == 0)
                {
                    type = LimitDateRangeType.Empty;
                }
                if (limitDateRange == 1)
                {
                    type = LimitDateRangeType.EBaoDay;
                }
                if (limitDateRange == 2)
                {
                    type = LimitDateRangeType.EBaoCustomerDay;
                }
                if (limitDateRange == 3)
                {
                    type = LimitDateRangeType.EBaoProm;
                }
                if (limitDateRange == 4)
                {
                    type = LimitDateRangeType.EBaoPromDay;
                }
                if (limitDateRange == 5)
                {
                    type = LimitDateRangeType.EBaoCustPromDay;
                }
                return type;
            }

        }
        /// <summary>
        /// 梯度促销 详细设置
        /// </summary>
        public string tdsetting { get; set; }
        /// <summary>
        /// The JSON is parsed again on every read, so a caller should keep the result. Null or
        /// empty tdsetting, or a parse error, gives null, so callers must check before use.
        /// </summary>
        public TdItem TdItems
        {
            get
            {
                // Stays null when tdsetting is empty or parsing fails.
                TdItem items = null;
                if (!string.IsNullOrEmpty(tdsetting))
                {
                    try
                    {
                        // A new JsonFile is built on each read, so nothing is shared between
                        // calls.
                        JsonFile<ItemManage.Entity.TdItem> config = new JsonFile<TdItem>();
                        // If this throws, the empty catch discards the error and the caller sees
                        // only null.
                        items = config.GetInstanceByStr(tdsetting);
                    }
                    catch { }
                }

                return items;
            }
        }

        /// <summary>
        /// isCustLapDisc defaults to "0", so a new record reads false.
        /// </summary>
        public bool CustLapDisc
        {

            get
            {
                bool result = false;
                // Only exactly "1" turns this on; "0", null and any other text are all false.
                if (string.IsNullOrEmpty(isCustLapDisc) || isCustLapDisc.Equals("0"))
                {
                    result = false;
                }
                // Exact ordinal match; for example " 1" with a space or "01" stays false.
                if ("1".Equals(isCustLapDisc))
                {
                    result = true;
                }
                return result;
            }

        }
        /// <summary>
        /// limitDisSameItem defaults to 1, so a new record reads true.
        /// </summary>
        public bool IsLimitDisCouple
        {
            get
            {
                bool result = true;
                // The string check never fails for an int, so only limitDisSameItem decides: 1
                // gives true, any other value gives false.
                if (!string.IsNullOrEmpty(limitDisSameItem + "") && limitDisSameItem != 1)
                {
                    result = false;
                }
                return result;
            }
        }
        public GiftsType GiftType
        {
            get
            {
                // limitDisSameItem is shared with IsLimitDisCouple: 2 gives Q, 3 gives R, and
                // every other value, 1 included, gives F.
                GiftsType result = GiftsType.F;
                // An int's text is never empty, so this check always passes and only the value
                // comparisons below decide.
                if (!string.IsNullOrEmpty(limitDisSameItem + ""))
                {
                    if (limitDisSameItem == 2)
                    {
                        result = GiftsType.Q;
                    }
                    if (limitDisSameItem == 3)
                    {
                        result = GiftsType.R;
                    }
                }
                return result;
            }
        }
    }

    /// <summary>
    /// 梯度结果对象
    /// </summary>
    public class TdItem
    {
        /// <summary>
        /// 梯度促销类型
        /// </summary>
        public string tdprom { get; set; }
        /// <summary>
        /// Same name as the string PromHMaster.PromType, but this one returns a TdPromType mapped
        /// from tdprom.
        /// </summary>
        public TdPromType PromType
        {
            get
            {
                // Null, "0" and unknown codes all give E; only "1" gives W and "2" gives C.
                if (string.IsNullOrEmpty(tdprom) || tdprom.Equals("0"))
                {
                    return TdPromType.E;
                }
                else if (tdprom.Equals("1"))
                {
                    return TdPromType.W;
                }
                else if (tdprom.Equals("2"))
                {
                    return TdPromType.C;
                }
                // Reached for unknown non-empty codes such as "3", which fall back to E.
                return TdPromType.E;
            }
        }
        /// <summary>
        /// 梯度促销方式
        /// </summary>
        public string tddis { get; set; }
        /// <summary>
        /// tddis has no default, so a TdItem whose JSON omits it reads as M.
        /// </summary>
        public TdDisType DisType
        {
            get
            {
                // Null, "0" and unknown codes all give M; "1" gives D and "2" gives R.
                if (string.IsNullOrEmpty(tddis) || tddis.Equals("0"))
                {
                    return TdDisType.M;
                }
                else if (tddis.Equals("1"))
                {
                    return TdDisType.D;
                }
                else if (tddis.Equals("2"))
                {
                    return TdDisType.R;
                }
                // Reached for unknown non-empty codes, which fall back to M like "0" does.
                return TdDisType.M;
            }
        }
        /// <summary>
        /// 梯度设置
        /// </summary>
        public List<TdList> tdList { get; set; }

    }
    /// <summary>
    /// 梯度模板
    /// </summary>
    public class TdList
    {
        /// <summary>
        /// 条件
        /// </summary>
        public Decimal conditon { set; get; }
        /// <summary>
        /// 梯度结果
        /// </summary>
        public Decimal tdresult { set; get; }
    }
}
