/*
 * Gathers everything one sale needs in a single object: the header, detail, payment and extension
 * lists, the point ledger and full-order promotions, table and member data, bonus figures and many
 * processing flags. Most members are auto-properties with no checks, so unassigned references stay
 * null. StatusType and pointValue are read-only and worked out on each read, from tableStatus and
 * from the first pointLedger entry. Several flags start as true, and bonusRatio starts at 1, so a
 * new instance opts into those behaviours unless a caller turns them off.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Runtime serialization walks the whole object graph, so every type referenced here, such as
    /// SalesHMaster, StoreTable and the list item types, must also be serializable or serializing
    /// an instance throws.
    /// </summary>
    [Serializable]
    public class SalesCommonMaster
    {
        /// <summary>
        /// Null until assigned, as are the other list properties below, unlike SalesFullPromList.
        /// Callers must create these before adding to them.
        /// </summary>
        public SalesHMaster objSalesH { get; set; }

        public List<SalesDetailMaster> lstSalesDetail { get; set; }

        public List<SalesPayMaster> lstSalesPay { get; set; }

        public List<SalesHExtMaster> lstSalesHExt { get; set; }

        /// <summary>
        /// Only the first entry feeds pointValue; later ledger entries are ignored by that
        /// property.
        /// </summary>
        public List<PointLedgerMaster> pointLedger { get; set; }

        /// <summary>
        /// 整单金额总折扣
        /// </summary>
        private List<SalesPromMaster> _salesFullPromList = new List<SalesPromMaster>();
        /// <summary>
        /// The backing field starts as an empty list, so reads return a non-null list unless a
        /// caller explicitly assigns null.
        /// </summary>
        public List<SalesPromMaster> SalesFullPromList
        {
            get { return _salesFullPromList; }
            set { _salesFullPromList = value; }
        }

        /// <summary>
        /// 原单 - 只用于退换货
        /// </summary>
        public SalesHMaster objOrgSalesH { get; set; }

        /// <summary>
        /// 原单 - 只用于退换货
        /// </summary>
        public List<SalesDetailMaster> lstOrgSalesDetail { get; set; }

        /// <summary>
        /// Backing field for IsChangeTable; defaults to false.
        /// </summary>
        private bool isChangeTable;

        
        /// <summary>
        /// 是否批量调价
        /// </summary>
        public bool IsBatchCostPrice { get; set; } = true;

        public decimal PayAmt { get; set; }

        public string PayCode { get; set; }

        public string TableNumberNo { get; set; }

        /// <summary>
        /// Nullable, so a sale with no line number reads as null rather than 0.
        /// </summary>
        public int? LineNo { get; set; }

        public string CreatedTime { get; set; }

        public string FileName { get; set; }

        public string FilePath { get; set; }

        public string DocNo { get; set; }

        public string Remark { get; set; }

        public int SortNo { get; set; }

        public int OrderNo { get; set; }

        public int SalesStatus { get; set; }

        /// <summary>
        /// 该次做菜次数
        /// </summary>
        public string GDTimes { get; set; }

        /// <summary>
        /// 是否批量出档
        /// </summary>
        public bool GroupSalesCost { get; set; }

        /// <summary>
        /// 菜档号
        /// </summary>
        public string GDocNo { get; set; }

        /// <summary>
        /// 用餐人数
        /// </summary>
        public int EatNumber { get; set; }

        /// <summary>
        /// 台位ID
        /// </summary>
        public string tableId { get; set; }

        /// <summary>
        /// 台位名称
        /// </summary>
        public string tableName { get; set; }


        /// <summary>
        /// Held separately from tableId and tableName; nothing here keeps the three in step.
        /// </summary>
        public DrasaRia.SysManage.Entity.StoreTable storeTable { get; set; }

        /// <summary>
        /// Raw status code that StatusType turns into an enum value; the default 0 maps to Free.
        /// </summary>
        public int tableStatus { get; set; }

        /// <summary>
        /// No setter: the value follows tableStatus, so changing tableStatus changes what this
        /// returns on the next read.
        /// </summary>
        public TableStatusType StatusType
        {
            get
            {
                TableStatusType statusType = TableStatusType.Free;
                // Joining an int with "" gives its decimal text, e.g. 3 becomes "3", which is
                // never null or empty. Only the equality tests below decide the result.
                string tableslut = tableStatus + "";
                // Code 0 sets Free, which is also the starting value.
                if (string.IsNullOrEmpty(tableslut) || tableslut.Equals("0"))
                {
                    statusType = TableStatusType.Free;
                }
                // The tests run one after another, but the text equals at most one digit, so only
                // one branch can match, e.g. "1" gives MakeBill.
                if (!string.IsNullOrEmpty(tableslut) && tableslut.Equals("1"))
                {
                    statusType = TableStatusType.MakeBill;
                }
                if (!string.IsNullOrEmpty(tableslut) && tableslut.Equals("2"))
                {
                    statusType = TableStatusType.Rest;
                }
                if (!string.IsNullOrEmpty(tableslut) && tableslut.Equals("3"))
                {
                    statusType = TableStatusType.Checkout;
                }
                if (!string.IsNullOrEmpty(tableslut) && tableslut.Equals("4"))
                {
                    statusType = TableStatusType.Division;
                }
                // Codes outside 0 to 5, such as -1 or 6, match no branch, and the result stays at
                // the Free default.
                if (!string.IsNullOrEmpty(tableslut) && tableslut.Equals("5"))
                {
                    statusType = TableStatusType.Merger;
                }

                return statusType;
            }
        }

        public bool IsChangeTable
        {
            get { return isChangeTable; }
            set { isChangeTable = value; }
        }


        private bool isMergerTable;

        public bool IsMergerTable
        {
            get { return isMergerTable; }
            set { isMergerTable = value; }
        }

        /// <summary>
        /// 是否批量折扣
        /// </summary>
        public bool IsBatchManage { get; set; }

        /// <summary>
        /// 是否计算负毛利奖金 true：计算  false：不计算
        /// </summary>
        public bool IsBaseBounsNegGp { get; set; }

        /// <summary>
        /// 隶属会员ID
        /// </summary>
        public string custId { get; set; }

        /// <summary>
        /// 隶属会员编码
        /// </summary>
        public string custCode { get; set; }

        /// <summary>
        /// 隶属会员名字
        /// </summary>
        public string custName { get; set; }

        /// <summary>
        /// 隶属会员余额
        /// </summary>
        public decimal CustBalance { get; set; }

        /// <summary>
        /// 销售状态 0 ：正常销售 1：退货 ； 2：换货 ；3：外卖 ：4：储值卡充值
        /// </summary>
        public TradeTypeEnum TradeType { get; set; }
        /// <summary>
        /// 是否设置会员积分
        /// </summary>
        public bool IsCustPmlLimit { get; set; }
        /// <summary>
        /// 会员积分限制数量
        /// </summary>
        public string CustPmlLimitValue { get; set; } = "0";

        /// <summary>
        /// 是否是推券
        /// </summary>
        public bool IsPushCoupons { get; set; }

        /// <summary>
        /// 推券列表
        /// </summary>
        public List<CouponH> pCouponHList { get; set; }

        /// <summary>
        /// 扫描业务类型 ： 菜品点菜 ； 小费 ； 储值；押金
        /// </summary>
        public ServiceType SalesType { get; set; }

        /// <summary>
        /// 扩展表
        /// </summary>
        public SalesHExtMaster ObjSalesHext { get; set; }
        /// <summary>
        /// 如果没有结账完，代表翻台的情况会有一个台位码，记录台位码
        /// </summary>
        public string TableSalesNo { get; set; }

        /// <summary>
        /// 是否自动库存更新操作
        /// </summary>
        public bool InsertStock { get; set; } = true;


        /// <summary>
        /// 台位流水号
        /// </summary>
        public string TableSerialNum { get; set; }

        /// <summary>
        /// 是否处来培训模式
        /// </summary>
        public bool isPOSPractice { get; set; }


        /// <summary>
        /// 团购券余额
        /// </summary>
        public decimal? ttlscRemainAmt { get; set; }
        /// <summary>
        /// 表，关联membership表对应的POINTVALUE
        /// </summary>
        public decimal pointValue
        {
            // Worked out on every read, with no caching and no setter.
            get
            {
                decimal pointmoeny = 0.00M;
                // A null or empty ledger returns 0.00. Otherwise the first entry's pointValue is
                // returned, e.g. entries worth 5 and 8 give 5.
                if (pointLedger != null && pointLedger.Count > 0)
                {
                    pointmoeny = pointLedger[0].pointValue;
                }
                return pointmoeny;
            }
        }

        /// <summary>
        /// Null until assigned; no member of this class fills it.
        /// </summary>
        public YGZXFJOrderMasterLog GZXFJLogMaster { set; get; }

        public List<PaymentMaster> lstPayment { get; set; }

        /// <summary>
        /// 是否参与毛利奖
        /// </summary>
        public bool AllowBonus { get; set; } = true;

        /// <summary>
        /// 不参与毛利奖金额
        /// </summary>
        public decimal noAllowBonusAmt { get; set; }

        /// <summary>
        /// 参与毛利奖金额
        /// </summary>
        public decimal allowBonusAmt { get; set; }

        /// <summary>
        /// 毛利奖金比例
        /// </summary>
        public decimal bonusRatio { get; set; } = 1;

        /// <summary>
        /// 是否符合促销
        /// </summary>
        public bool profitStatus { get; set; } = true;

        /// <summary>
        /// 规则包含内容描述
        /// </summary>
        public string content { get; set; }
    }
}
