using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// The advance-order header. Money fields are non-null decimals defaulting to 0, and totals are
    /// kept as set, with no derivation between totalAmt, payAmt, unPayAmt and discountAmt.
    /// </summary>
    [Serializable]
    public class SalesAdvanceOrderH
    {
        /// <summary>
        /// 主表ID
        /// </summary>
        public string advanceorderhId
        {
            get; set;
        }

        /// <summary>
        /// 单据ID
        /// </summary>
        public string id
        {
            get; set;
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId
        {
            get; set;
        }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName
        {
            get; set;
        }
        /// <summary>
        /// 客户ID
        /// </summary>
        public string custId
        {
            get; set;
        }
        /// <summary>
        /// 客户编号
        /// </summary>
        public string custCode
        {
            get; set;
        }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string custName
        {
            get; set;
        }
        /// <summary>
        /// 客户电话
        /// </summary>
        public string custPhone
        {
            get; set;
        }
        /// <summary>
        /// 单据日期
        /// </summary>
        public string transDate
        {
            get; set;
        }
        /// <summary>
        /// 预约日期
        /// </summary>
        public string appointDate
        {
            get; set;
        }
        /// <summary>
        /// 预约时间
        /// </summary>
        public string startTime
        {
            get; set;
        }
        /// <summary>
        /// 接待人ID
        /// </summary>
        public string salesmanId
        {
            get; set;
        }
        /// <summary>
        /// 接待人编码
        /// </summary>
        public string salesmanCode
        {
            get; set;
        }
        /// <summary>
        /// 接待人名称
        /// </summary>
        public string salesmanName
        {
            get; set;
        }
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal payAmt
        {
            // No relation to totalAmt or unPayAmt is enforced here. Each amount holds whatever was
            // assigned.
            get; set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get; set;
        }
        /// <summary>
        /// 完结时间
        /// </summary>
        public string endTime
        {
            get; set;
        }
        /// <summary>
        /// 处理人ID
        /// </summary>
        public string cashierId
        {
            get; set;
        }
        /// <summary>
        /// 处理人编号
        /// </summary>
        public string cashierCode
        {
            get; set;
        }
        /// <summary>
        /// 处理人名称
        /// </summary>
        public string cashierName
        {
            get; set;
        }
        /// <summary>
        /// 交接值ID
        /// </summary>
        public string handoverId
        {
            get; set;
        }
        /// <summary>
        /// 付款ID
        /// </summary>
        public string payId
        {
            get; set;
        }
        /// <summary>
        /// 付款方式编码
        /// </summary>
        public string payCode
        {
            get; set;
        }
        /// <summary>
        /// 付款方式名称
        /// </summary>
        public string payName
        {
            get; set;
        }
        /// <summary>
        /// 付款ID
        /// </summary>
        public string payTransId
        {
            get; set;
        }
        /// <summary>
        /// 付款渠道
        /// </summary>
        public string payChanel
        {
            get; set;
        }
        /// <summary>
        /// 支付状态
        /// </summary>
        public int payStatus
        {
            // A plain int, so a new header reads 0 until set.
            get; set;
        }
        /// <summary>
        /// 制单日期
        /// </summary>
        public string createdTime
        {
            get; set;
        }
        /// <summary>
        /// 制单人ID
        /// </summary>
        public string createdById
        {
            get; set;
        }
        /// <summary>
        /// 制单人名称
        /// </summary>
        public string createdByName
        {
            get; set;
        }
        /// <summary>
        /// 自定义字段1
        /// </summary>
        public string define1
        {
            get; set;
        }
        /// <summary>
        /// 自定义字段2
        /// </summary>
        public string define2
        {
            get; set;
        }
        /// <summary>
        /// 预约途径
        /// </summary>
        public string appointChannel
        {
            get; set;
        }
        /// <summary>
        /// 合计金额
        /// </summary>
        public decimal totalAmt
        {
            get; set;
        }
        /// <summary>
        /// 未付金额
        /// </summary>
        public decimal unPayAmt
        {
            get; set;
        }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal discountAmt
        {
            get; set;
        }
        /// <summary>
        /// 物流类型
        /// </summary>
        public string logisticsType
        {
            get; set;
        }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string busType
        {
            get; set;
        }

        /// <summary>
        /// 制作门店ID
        /// </summary>
        public string makeStoreId
        {
            get; set;
        }
        /// <summary>
        /// 制作门店名称
        /// </summary>
        public string makeStoreName
        {
            get; set;
        }
        /// <summary>
        /// 提取门店ID
        /// </summary>
        public string takeStoreId
        {
            get; set;
        }
        /// <summary>
        /// 提取门店名称
        /// </summary>
        public string takeStoreName
        {
            get; set;
        }
        /// <summary>
        /// 使用状态
        /// </summary>
        public int useStatus
        {
            // A plain int defaulting to 0, the same as payStatus.
            get; set;
        }
        /// <summary>
        /// 使用日期
        /// </summary>
        public string useDate
        {
            get; set;
        }
        /// <summary>
        /// 使用单号
        /// </summary>
        public string useDocno
        {
            get; set;
        }
        /// <summary>
        /// 预约单详情集合
        /// </summary>
        public List<SalesAdvanceOrderDetail> details { get; set; }

        public string posId { get; set; }

        public string appointTime { get; set; }

        /// <summary>
        /// A string here, while the item and coupon entities use an int for isDelete.
        /// </summary>
        public string isDelete { get; set; }

        public string advanceNo { get; set; }

        public string custAddress { get; set; }

    }
}
