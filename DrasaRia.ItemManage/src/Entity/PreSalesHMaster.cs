using System;
using System.Collections.Generic;
namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Marked [Serializable]. The detail list posPreSalesdetailList serializes with the header, so
    /// PreSalesDetailMaster must stay serializable too.
    /// </summary>
    [Serializable]
    ///<summary>
    ///pre_sales_h
    ///挂单销售单主表
    ///</summary>
    public class PreSalesHMaster
    {
        /// <summary>
        /// A parameterless constructor is kept for serializers. posPreSalesdetailList is not
        /// created here, so it stays null until someone assigns it.
        /// </summary>
        public PreSalesHMaster() { }

        /// <summary>
        /// Row key of the held order header. It is a string, and nothing here checks it against the
        /// salesId of the detail lines.
        /// </summary>
        public string id
        { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId
        { get; set; }

        /// <summary>
        /// 销售单号
        /// </summary>
        public string salesNo
        { get; set; }

        /// <summary>
        /// 流水号
        /// </summary>
        public string serialNum
        { get; set; }

        /// <summary>
        /// 销售类型
        /// </summary>
        public string salesType
        { get; set; }

        /// <summary>
        /// 销售日期
        /// </summary>
        public string salesDate
        { get; set; }

        /// <summary>
        /// 销售时间
        /// </summary>
        public string salesTime
        { get; set; }

        /// <summary>
        /// 零售金额
        /// </summary>
        public decimal? setailAmt
        { get; set; }

        /// <summary>
        /// 实售金额
        /// </summary>
        public decimal? retailAmt
        { get; set; }

        /// <summary>
        /// 销售金额
        /// </summary>
        public decimal? salesAmt
        { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal? salesQty { get; set; }

        /// <summary>
        /// 会员折扣金额
        /// </summary>
        public decimal? vIPDiscAmt
        { get; set; }

        /// <summary>
        /// 折扣金额
        /// </summary>
        public decimal? discountAmt
        { get; set; }

        /// <summary>
        /// 满次折扣金额
        /// </summary>
        public decimal? fullMarkdownAmt
        { get; set; }

        /// <summary>
        /// 满折名称
        /// </summary>
        public string fullMarkdownName
        { get; set; }

        /// <summary>
        /// 满折单号
        /// </summary>
        public string fullMarkdownNo
        { get; set; }

        /// <summary>
        /// 总折扣金额
        /// </summary>
        public decimal? tTLDiscAmt
        { get; set; }

        /// <summary>
        /// 整单折扣审批人ID
        /// </summary>
        public string tTLDiscById
        { get; set; }

        /// <summary>
        /// 整单折扣审批人编码
        /// </summary>
        public string tTLDiscByCode
        { get; set; }

        /// <summary>
        /// 整单折扣审批人姓名
        /// </summary>
        public string tTLDiscByName
        { get; set; }
               
        /// <summary>
        /// 积分扣减
        /// </summary>
        public decimal? tTLPointValue
        { get; set; }

        /// <summary>
        /// 实收金额
        /// </summary>
        public decimal? payAmt
        { get; set; }

        /// <summary>
        /// 找零金额
        /// </summary>
        public decimal? changeAmt
        { get; set; }

        /// <summary>
        /// 会员ID
        /// </summary>
        public string custId
        { get; set; }

        /// <summary>
        /// 会员编码
        /// </summary>
        public string custCode
        { get; set; }

        /// <summary>
        /// 会员名称
        /// </summary>
        public string custName
        { get; set; }

        /// <summary>
        /// 会员手机号
        /// </summary>
        public string custPhone
        { get; set; }

        /// <summary>
        /// 会员生日
        /// </summary>
        public string birthDay
        { get; set; }

        /// <summary>
        /// 会员等级ID
        /// </summary>
        public string custGradeId
        { get; set; }

        /// <summary>
        /// 会员等级编码
        /// </summary>
        public string custGradeCode
        { get; set; }

        /// <summary>
        /// 会员等级名称
        /// </summary>
        public string custGradeName
        { get; set; }

        /// <summary>
        /// 收银机ID
        /// </summary>
        public string pOSId
        { get; set; }

        /// <summary>
        /// 收银机类型
        /// </summary>
        public string pOSType
        { get; set; }

        /// <summary>
        /// Auto sales reminder flag. It is a nullable int, so null, 0 and any other value are all
        /// possible, and this class gives them no meaning.
        /// </summary>
        public int? autoSalesRemind
        { get; set; }

        /// <summary>
        /// 备注说明
        /// </summary>
        public string remark
        { get; set; }

        /// <summary>
        /// 收银员ID
        /// </summary>
        public string cashierId
        { get; set; }

        /// <summary>
        /// 收银机款台号码
        /// </summary>
        public string cashierCode
        { get; set; }

        /// <summary>
        /// 收银员姓名
        /// </summary>
        public string cashierName
        { get; set; }

        /// <summary>
        ///  提成人1 员工ID
        /// </summary>
        public string salesmanId1
        { get; set; }

        /// <summary>
        /// 提成人1员工编码
        /// </summary>
        public string salesmanCode1
        { get; set; }

        /// <summary>
        /// 提成人1员工名称
        /// </summary>
        public string salesmanName1
        { get; set; }

        /// <summary>
        /// 提成人2员工ID
        /// </summary>
        public string salesmanId2
        { get; set; }

        /// <summary>
        /// 提成人2员工编码
        /// </summary>
        public string salesmanCode2
        { get; set; }

        /// <summary>
        /// 提成人2员工名称
        /// </summary>
        public string salesmanName2
        { get; set; }

        /// <summary>
        /// 是否上传完成
        /// </summary>
        public int? isUpload
        { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int? isDelete
        { get; set; }

        /// <summary>
        /// 来源退货ID退货单头ID
        /// </summary>
        public string returnSalesId
        { get; set; }

        /// <summary>
        /// 来源退货单号：退货时的ID
        /// </summary>
        public string returnSalesNo
        { get; set; }

        /// <summary>
        /// 红冲销售ID
        /// </summary>
        public string voidSalesId
        { get; set; }

        /// <summary>
        /// 红冲销售单头ID
        /// </summary>
        public string voidSalesNo
        { get; set; }

        /// <summary>
        /// 红冲操作人ID
        /// </summary>
        public string voidSalesBy
        { get; set; }

        /// <summary>
        /// 红冲操作时间
        /// </summary>
        public string voidSalesTime
        { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy
        { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime
        { get; set; }
                      
        /// <summary>
        /// 分库编号
        /// </summary>
        public int? shardingDB { get; set; }

        /// <summary>
        /// 数据库时间，用于上传时使用
        /// </summary>
        public string sysUpdateTime { get; set; }

        /// <summary>
        /// 销售年
        /// </summary>
        public string salesYear
        { get; set; }

        /// <summary>
        /// 销售月
        /// </summary>
        public string salesMonth
        { get; set; }

        /// <summary>
        /// 当前状态，0挂起，1结算，2取纲取顾客待消费单，3取棚
        /// </summary>
        public string status
        { get; set; }

        /// <summary>
        /// 付款状态(Y.完成付款；N:待付款; E:待付款取消：超出设定时间，系统自动锁定取消付款，付款通道关闭。P:未付款取消)
        /// </summary>
        public string payStatus
        { get; set; }

        /// <summary>
        /// 会员变更前的积分：只用于取纲取顾客待消费单的时候，可以对比是否累计积分的时候使用
        /// </summary>
        public decimal? beforeTTLPoint
        { get; set; }

        /// <summary>
        /// 成本金额
        /// </summary>
        public decimal? costAmt
        { get; set; }

        /// <summary>
        /// 逐项所有数量总和
        /// </summary>
        public decimal? roundAmt
        { get; set; }

        /// <summary>
        /// 会员余额
        /// </summary>
        public decimal? custBalance
        { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName
        { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string payInfo { get; set; }

        /// <summary>
        /// 交接班ID
        /// </summary>
        public string handoverId { get; set; }

        ///<summary>
        ///客户地址
        ///</summary>
        public string custAddr { get; set; }

        /// <summary>
        /// 所有折扣总和
        /// </summary>
        public decimal? allDiscAmt { get; set; }

        /// <summary>
        /// Store system code. It is held with storeId and storeName, and nothing here keeps the
        /// three consistent.
        /// </summary>
        public string storeSysCode { get; set; }

        /// <summary>
        /// 自定义
        /// </summary>
        public string define1 { get; set; }

        /// <summary>
        /// 自定义2
        /// </summary>
        public string define2 { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public string uploadDataTime { get; set; }

        /// <summary>
        /// 单品折扣(优惠券）总和 
        /// </summary>
        public decimal? singleTTLDiscAmt { get; set; }

        /// <summary>
        /// 整单折扣金额总和
        /// </summary>
        public decimal? fullOrderTTLDiscAmt { get; set; }

        /// <summary>
        /// 取消支付原因
        /// </summary>
        public string cancelStatus
        { get; set; }

        /// <summary>
        /// 配送费
        /// </summary>
        public decimal? deliverFee
        { get; set; }

        /// <summary>
        /// 线上渠道
        /// </summary>
        public string orderChannel
        { get; set; }

        /// <summary>
        /// 订单状态(O:未完成；P：已制作;S:待配送；D：配送中；F：已完成；C：取消;)
        /// </summary>
        public string saleStatus
        { get; set; }

        /// <summary>
        /// 取餐编号
        /// </summary>
        public string mealNo
        { get; set; }

        /// <summary>
        /// 打印次数
        /// </summary>

        public int? printNum
        { get; set; }

        /// <summary>
        /// 打印时间
        /// </summary>
        public string printTime
        { get; set; }

        /// <summary>
        /// 自提地址ID
        /// </summary>
        public string selfAddrId
        { get; set; }

        /// <summary>
        /// 打包盒费
        /// </summary>
        public decimal? boxFee
        { get; set; }

        /// <summary>
        /// 服务费
        /// </summary>
        public decimal? serviceFee
        { get; set; }

        /// <summary>
        /// 茶位费总和
        /// </summary>
        public decimal? ttlTeaAmt
        { get; set; }

        /// <summary>
        /// 台位ID
        /// </summary>
        public string tableId
        { get; set; }

        /// <summary>
        /// 台位号
        /// </summary>
        public string tableCode
        { get; set; }

        /// <summary>
        /// 台位名称
        /// </summary>
        public string tableName
        { get; set; }

        /// <summary>
        /// 区域ID
        /// </summary>
        public string areaId
        { get; set; }

        /// <summary>
        /// 区域号
        /// </summary>
        public string areaCode
        { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string areaName
        { get; set; }

        /// <summary>
        /// 用餐人数
        /// </summary>
        public decimal? personNum
        { get; set; }

        /// <summary>
        /// 茶位费
        /// </summary>
        public decimal? teaAmt
        { get; set; }

        /// <summary>
        /// POS挂单销售单明细
        /// </summary>
        public List<PreSalesDetailMaster> posPreSalesdetailList { get; set; }

        /// <summary>
        /// 额外处理的json
        /// </summary>
        public string extraJson { get; set; }

        /// <summary>
        /// 收件人电话
        /// </summary>
        public string recipientPhone
        { get; set; }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        public string recipientName
        { get; set; }

        /// <summary>
        /// 订单备注
        /// </summary>
        public string description
        { get; set; }
    }
}
