/*
 * Reservation order model. recordAdvanceOrderH is the header, with payment, usage, production and
 * notice codes and read-only properties that turn those codes into display text.
 * recordAdvanceOrderDetail holds item lines, which can nest gift lines and OrderDetail component
 * rows. The header points to POSClientModel entries through LstClient. Nothing here checks the
 * codes or works out amounts, so totalAmt, payAmt, unPayAmt and discountAmt stay as given.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 预约单主表
    /// </summary>
    public class recordAdvanceOrderH
    {
        public string id
        {
            get; set;
        }

        public string storeId
        {
            get; set;
        }
        public string storeName
        {
            get; set;
        }

        /// <summary>
        /// 支付状态 0 待支付 1 支付中 2 已支付 3 退款
        /// </summary>
        public int payStatus
        {
            // Defaults to 0, so an unset order shows as awaiting payment.
            get; set;
        }
        /// <summary>
        /// Checks 0, 1 and 2 in turn and falls through to the refund text for everything else. So 3
        /// shows refund, and so does any unknown value such as -1 or 7.
        /// </summary>
        public string payStatusName
        {
            get
            {
                if (payStatus == 0) return "待支付";
                else if (payStatus == 1) return "支付中";
                else if (payStatus == 2) return "已支付";
                else return "退款";
            }
        }

        /// <summary>
        /// 使用状态 -1 未生效 0 未使用 1已使用
        /// </summary>
        public int useStatus
        {
            // Defaults to 0 (unused). Marking an order as not yet in effect needs an explicit -1.
            set; get;
        }

        public string useDate
        {
            set; get;
        }
        public string useDocno
        {
            set; get;
        }

        /// <summary>
        /// 预约单使用状态
        /// </summary>
        public string useName
        {
            // -1 and 0 get their own texts. Every other value, 1 and any undefined code included,
            // shows the completed text.
            get
            {
                if (useStatus == -1) return "未生效";
                else if (useStatus == 0) return "未使用";
                else return "已完成";
            }
        }

        /// <summary>
        /// 预约单状态 0 待接单 1已接单 2 已制作 3 已完成 9取消
        /// </summary>
        public int orderStatus
        {
            // Codes 0, 1, 2, 3 and 9. The int default of 0 means a new header reads as awaiting
            // acceptance.
            set; get;
        }
        public string orderStatusName
        {
            get
            {   
                // Starts with the awaiting-acceptance text. So 0 and any code not tested below,
                // such as 4, show that text.
                string name= "待接单";
                // Separate ifs rather than else-if. The codes tested are distinct, so at most one
                // matches and their order does not change the result.
                if (orderStatus == 1) name = "已接单";
                if (orderStatus == 2) name = "已制作(待取货)";
                if (orderStatus == 3) name = "已完成(已取货)";
                if (orderStatus == 9) name = "已取消";
                return name;
            }
        }
        //预约时间
        public string appointDate
        {
            set; get;
        }
        public string appointTime
        {
            set; get;
        }
        public string startTime
        {
            get; set;
        }
        public string endTime
        {
            get; set;
        }

        /// <summary>
        /// 业务员ID
        /// </summary>
        public string salesmanId
        {
            get; set;
        }
        /// <summary>
        /// 业务员编码
        /// </summary>
        public string salesmanCode
        {
            get; set;
        }
        /// <summary>
        /// 业务员名称
        /// </summary>
        public string salesmanName
        {
            get; set;
        }

        /// <summary>
        /// 收银员ID
        /// </summary>
        public string cashierId
        {
            get; set;
        }
        /// <summary>
        /// 收银员编码
        /// </summary>
        public string cashierCode
        {
            get; set;
        }
        /// <summary>
        /// 收银员名称
        /// </summary>
        public string cashierName
        {
            get; set;
        }

        public string handoverId
        {
            get; set;
        }

        /// <summary>
        /// 支付方式ID
        /// </summary>
        public string payId
        {
            get; set;
        }
        /// <summary>
        /// 支付方式编码
        /// </summary>
        public string payCode
        {
            get; set;
        }
        /// <summary>
        /// 支付方式名称
        /// </summary>
        public string payName
        {
            get; set;
        }

        /// <summary>
        /// 支付流水
        /// </summary>
        public string payTransId
        {
            get; set;
        }

        /// <summary>
        /// 支付渠道
        /// </summary>
        public string payChanel
        {
            get; set;
        }

        /// <summary>
        /// 新建日期
        /// </summary>
        public string createdTime
        {
            get; set;
        }

        /// <summary>
        /// 删除标识 0 未删除 1 为删除
        /// </summary>

        public string isDelete
        {
            // A string here, unlike the int flags elsewhere, so compare with "1" as text. An unset
            // value is null.
            get; set;
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createdById
        {
            get; set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string define1
        {
            get; set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string define2
        {
            get; set;
        }


        /// <summary>
        /// 预约单已使用的docid
        /// </summary>
        public string useDocId
        {
            get; set;
        }

        /// <summary>
        /// 预约单已使用的门店ID
        /// </summary>
        public string usedStoreId
        {
            get; set;
        }

        /// <summary>
        /// 退款流水
        /// </summary>
        public string returnPayTransId
        {
            get; set;
        }

        /// <summary>
        /// 退款状态 0/1/2
        /// </summary>
        public string refundStatus
        {
            // Codes 0, 1 and 2 kept as text. No display mapping exists for them in this class.
            get; set;
        }

        /// <summary>
        /// 校验门店
        /// </summary>
        public string checkStatus
        {
            get; set;
        }

        /// <summary>
        /// 预约渠道
        /// </summary>
        public string appointChannel
        {
            get; set;
        }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal totalAmt
        {
            // Decimals default to 0. This and the other amounts are stored, not derived, so
            // unPayAmt is never recomputed from totalAmt and payAmt here.
            get; set;
        }

        /// <summary>
        /// 未支付金额（付款）
        /// </summary>
        public decimal unPayAmt
        {
            // Set by the caller. For example, with totalAmt 100 and payAmt 60, this holds whatever
            // was assigned, not 40, unless the caller filled it in that way.
            get; set;
        }

        /// <summary>
        /// 折扣金额（付款）
        /// </summary>
        public decimal discountAmt
        {
            get; set;
        }

        /// <summary>
        /// 是否下发
        /// </summary>
        public string noticeStatus
        {
            get; set;
        }
        /// <summary>
        /// 是否下发 0 未下发 1 已下发
        /// </summary>
        public string noticeStatusName
        {
            get
            {
                // Default text for the case where no notice value was given.
                string name = "未下发";
                // Only null, empty or exactly "0" count as not sent. Any other text, such as "1",
                // "2" or " 0" with a space, shows as sent.
                if (!string.IsNullOrEmpty(noticeStatus) && !noticeStatus.Equals("0"))
                    name = "已下发";
                return name;
            }
        }




        /// <summary>
        /// 配送方式
        /// </summary>
        public string logisticsType
        {
            get; set;
        }
        /// <summary>
        /// 接单方式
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
        /// 预约单取货单店ID
        /// </summary>
        public string takeStoreId
        {
            get; set;
        }
        /// <summary>
        /// 预约单取货单店名称
        /// </summary>
        public string takeStoreName
        {
            get; set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdByName
        {
            get; set;
        }

        /// <summary>
        /// 支付金额
        /// </summary>
        public decimal payAmt
        {
            get; set;
        }

        /// <summary>
        /// 会员ID
        /// </summary>
        public string custId
        {
            get; set;
        }
        /// <summary>
        /// 会员账号
        /// </summary>
        public string custCode
        {
            get; set;
        }

        /// <summary>
        /// 会员名称
        /// </summary>
        public string custName
        {
            get; set;
        }

        /// <summary>
        /// 会员手机号
        /// </summary>
        public string custPhone
        {
            get; set;
        }

        /// <summary>
        /// 会员收货地址
        /// </summary>
        public string custAddress
        {
            get; set;
        }

        /// <summary>
        /// 单据时间
        /// </summary>
        public string transDate
        {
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
        /// 序号
        /// </summary>
        public int LineNo
        {
            // An int, so it reads 0 when unset. Rows that were never numbered all tie at 0 when
            // sorted.
            get; set;
        }

        public string advanceNo
        {
            get; set;
        }
        /// <summary>
        /// Null until assigned; check it before looping over the lines.
        /// </summary>
        public List<recordAdvanceOrderDetail> details
        {
            get; set;
        }

        /// <summary>
        /// 关联的POS客户端
        /// </summary>
        public List<POSClientModel> LstClient
        {
            // Null until set. It holds full POSClientModel objects, not just their ids.
            get; set;
        }
    }

    /// <summary>
    /// One item line of a reservation order. It points back to its header through advanceOrderId
    /// and can carry gifts and component rows.
    /// </summary>
    public class recordAdvanceOrderDetail
    {
        public string id
        {
            get; set;
        }

        /// <summary>
        /// 所属预约单ID
        /// </summary>
        public string advanceOrderId
        {
            get; set;
        }
        /// <summary>
        /// 门店Id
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
        /// 商品Id
        /// </summary>
        public string itemId
        {
            get; set;
        }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode
        {
            get; set;
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName
        {
            get; set;
        }
        /// <summary>
        /// 商品数量
        /// </summary>
        public decimal itemQty
        {
            get; set;
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal itemRetailPrice
        {
            get; set;
        }
        /// <summary>
        /// 排序号
        /// </summary>
        public int sortNo
        {
            get; set;
        }
        /// <summary>
        /// 父ID
        /// </summary>
        public string parentId
        {
            get; set;
        }

        /// <summary>
        /// 规格
        /// </summary>
        public string itemSpec
        {
            get; set;
        }
        /// <summary>
        /// 规格要求
        /// </summary>
        public string requirements
        {
            get; set;
        }
        /// <summary>
        /// 祝福语-预约蛋糕
        /// </summary>
        public string blessingWord
        {
            get; set;
        }



        /// <summary>
        /// 生产状态 1 已接单 2 已制作 3 已完成
        /// </summary>
        public string produceStatus
        {
            // Codes "1" to "3" kept as strings. Nothing here maps them to text or checks them
            // against the header's orderStatus.
            get; set;
        }
        /// <summary>
        /// POS来源
        /// </summary>
        public string posclientId { get; set; }

        /// <summary>
        /// POS来源
        /// </summary>
        public string posclientName { get; set; }

        /// <summary>
        /// A text flag, compared as a string, with null when unset.
        /// </summary>
        public string isPresent
        {
            set; get;
        }
        
        public string picInfo
        {
            set; get;
        }
        
        /// <summary>
        /// Same type as the line that holds it, so gift lines can hold gift lines of their own.
        /// Null until assigned, so code that walks it must stop at null lists.
        /// </summary>
        public List<recordAdvanceOrderDetail> PresentDetail
        {
            get; set;
        }  // 关联赠品

        /// <summary>
        /// Component rows for this line. Each row carries its own quantity and a parentId, and the
        /// list is null until set.
        /// </summary>
        public List<OrderDetail> lstOrderDetail
        {
            get; set;
        }

        public string pStoreId
        {
            get; set;
        }
        
    }

    /// <summary>
    /// Minimal row holding an item and its quantity. parentId links it by id to the line it belongs
    /// to, and itemQty reads 0 when unset.
    /// </summary>
    public class OrderDetail
    {
        public string itemId
        {
            get; set;
        }
        public string itemName
        {
            get; set;
        }
        public string itemCode
        {
            get; set;
        }
        public decimal  itemQty
        {
            get; set;
        }

        public string parentId
        {
            get; set;
        }
    }
}
