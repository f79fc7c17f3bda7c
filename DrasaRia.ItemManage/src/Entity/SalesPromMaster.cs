using System;
using System.Data.SQLite;


using DrasaRia.TLog;
using DrasaRia.TData;

using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 零售价促销表
    /// </summary>
    [Serializable]
    public class SalesPromMaster
    {
        /// <summary>
        /// 唯一编号
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public string storeName { get; set; }

        /// <summary>
        /// 零售价促销原始单据id
        /// </summary>
        public string salesId { get; set; }

        /// <summary>
        /// 销售日期 YYYY-MM-DD
        /// </summary>
        public string salesDate { get; set; }

        /// <summary>
        /// 原单ID
        /// </summary>
        public string originSalesId { get; set; }

        /// <summary>
        /// 行序
        /// </summary>
        public int lineNo { get; set; }

        /// <summary>
        /// 状况
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 活动ID  [campaignId在后端唯一，可使用多行表达支持某个活动的多种折扣计算]
        /// </summary>
        public string campaignId { get; set; }

        /// <summary>
        /// 活动名称
        /// </summary>
        public string campaignName { get; set; }

        /// <summary>
        /// 促销类型 S，满元减；D，每满折扣；F，限时限量；C，限次限量；G，赠送；DZ,抵扣券；HG红冲
        /// </summary>
        public string campaignType { get; set; }

        /// <summary>
        /// 促销类型-枚举
        /// </summary>
        public PromTypeEnum PromType
        {
            // Matching ignores case, and a null or empty type maps to Default.
            get
            {
                PromTypeEnum eProType = PromTypeEnum.Default;

                // "TD" is matched here even though the campaignType summary does not list it. Any
                // code without a branch falls through to Default.
                if (string.IsNullOrEmpty(campaignType))
                    eProType = PromTypeEnum.Default;
                else if (string.Compare(campaignType, "S", true) == 0)
                    eProType = PromTypeEnum.SPrivilege;
                else if (string.Compare(campaignType, "D", true) == 0)
                    eProType = PromTypeEnum.DiscountPrivilege;
                else if (string.Compare(campaignType, "F", true) == 0)
                    eProType = PromTypeEnum.TimeLimitedAndQuantityActivity;
                else if (string.Compare(campaignType, "C", true) == 0)
                    eProType = PromTypeEnum.ClassCiAndQuantityActivity;
                else if (string.Compare(campaignType, "G", true) == 0)
                    eProType = PromTypeEnum.GivePrivilege;
                else if (string.Compare(campaignType, "DZ", true) == 0)
                    eProType = PromTypeEnum.DeductionVoucherPrivilege;
                else if (string.Compare(campaignType, "HG", true) == 0)
                    eProType = PromTypeEnum.Red;
                else if (string.Compare(campaignType, "TD", true) == 0)
                    eProType = PromTypeEnum.VIPTxt;
                // One enum value per code. Adding a code means adding a branch here, or it reads
                // as Default.
                return eProType;
            }
        }

        /// <summary>
        /// 折扣规则
        /// </summary>
        public decimal discountRule { get; set; }

        /// <summary>
        /// 折扣方式 0，固定折扣金额；1，符合一定条件折抵的金额
        /// </summary>
        public int discountType { get; set; }

        /// <summary>
        /// 折扣金额
        /// </summary>
        public decimal discountAmt { get; set; }

        /// <summary>
        /// 原价金额
        /// </summary>
        public decimal originalAmt { get; set; }

        /// <summary>
        /// 零售价小计（活动影响商品）
        /// </summary>
        public decimal retailAmt { get; set; }

        /// <summary>
        /// 单商品零售价
        /// </summary>
        public decimal itemRetailAmt { get; set; }

        /// <summary>
        /// 售价小计
        /// </summary>
        public decimal salesAmt { get; set; }

        /// <summary>
        /// 商品售价
        /// </summary>
        public decimal itemSalesAmt { get; set; }

        /// <summary>
        /// 购买数量
        /// </summary>
        public decimal salesQty { get; set; }

        /// <summary>
        /// 原单明细ID
        /// </summary>
        public string salesDetailId { get; set; }

        /// <summary>
        /// Spu标识
        /// </summary>
        public string spuId { get; set; }

        /// <summary>
        /// SKU标识：缴费通知中此字段为通知数量
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// SKU数量：缴费通知中为应缴金额
        /// </summary>
        public decimal itemQty { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }

        /// <summary>
        /// SKU类型（sku魔杖条码、spu魔杖条码、sku品牌字典唯一标识、商品代码）：缴费通知中此字段为账单编号
        /// </summary>
        public string itemType { get; set; }

        /// <summary>
        /// SKU名：缴费通知中此字段为缴费项目名称
        /// </summary>
        public string itemName { get; set; }

        /// <summary>
        /// 交接班ID
        /// </summary>
        public string handoverId { get; set; }

        /// <summary>
        /// 交接班日期
        /// </summary>
        public string handoverDate { get; set; }

        /// <summary>
        /// 折扣人员编码
        /// </summary>
        public string discountById { get; set; }

        /// <summary>
        /// 折扣人工号
        /// </summary>
        public string discountByCode { get; set; }

        /// <summary>
        /// 折扣人姓名
        /// </summary>
        public string discountByName { get; set; }

        /// <summary>
        /// 会员id
        /// </summary>
        public string custId { get; set; }

        /// <summary>
        /// 会员编码
        /// </summary>
        public string custCode { get; set; }

        /// <summary>
        /// 会员姓名
        /// </summary>
        public string custName { get; set; }

        // 扩展字段 -- 会员系统平台编码        
        /// <summary>
        /// 客户系统编码，餐饮使用该字段
        /// </summary>
        public string custSysCode { get; set; }

        /// <summary>
        /// 是否已删除，0表示未删除，1表示作废
        /// </summary>
        public int isDelete { get; set; }

        /// <summary>
        /// 数据是否已经上传，如果抛BS异常，则为0；
        /// </summary>
        public int isupload { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 活动编码
        /// </summary>
        public string campaignCode { get; set; }

        /// <summary>
        /// 限定日期范围 0:不限日期 1:周日可用 2:周一可用 3:周二可用 4:周三可用 5:周四可用 6:周五可用 7:周六可用
        /// </summary>
        public int limitDateRange { get; set; }

        /// <summary>
        /// 日期范围类型
        /// </summary>
        public LimitDateRangeType DateRangeType
        {
            // The branches test distinct values, so at most one of them assigns.
            get
            {
                LimitDateRangeType eLType = LimitDateRangeType.DATENOTLIMIT;

                // Value 0 and every value without a branch below give DATENOTLIMIT.
                if (limitDateRange == 0)
                    eLType = LimitDateRangeType.DATENOTLIMIT;
                // The enum names chosen here follow the code, not the day list in the
                // limitDateRange summary; check both before changing either.
                if (limitDateRange == 1)
                    eLType = LimitDateRangeType.MONDAY;
                if (limitDateRange == 2)
                    eLType = LimitDateRangeType.TUESDAY;
                if (limitDateRange == 3)
                    eLType = LimitDateRangeType.WEDNESDAY;
                if (limitDateRange == 4)
                    eLType = LimitDateRangeType.THURSDAY;
                if (limitDateRange == 5)
                    eLType = LimitDateRangeType.FRIDAY;
                
                // Reading is pure: this getter changes no state.
                return eLType;
            }
        }

        /// <summary>
        /// 每个会员在活动期间限购数量
        /// </summary>
        public decimal limitCustQty { get; set; }

        /// <summary>
        /// 关联的该活动下的所有商品的总限购数量，0为不限数量
        /// </summary>
        public decimal limitTtlQty { get; set; }

        /// <summary>
        /// 供应商固定扣率
        /// </summary>
        public decimal vendorFixedRebate { get; set; }

        /// <summary>
        /// 商品的采购成本价
        /// </summary>
        public decimal itemPurPrice { get; set; }

        /// <summary>
        /// 供应商固定扣率控制下（采购成本 * 供应商固定扣率）
        /// </summary>
        public decimal promPurPrice { get; set; }

        /// <summary>
        /// 数据状态标识
        /// </summary>
        public DataState ObjectState { get; set; } 
    }
}
