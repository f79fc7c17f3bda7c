using System;
namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Marked [Serializable] so a held order line can be binary or SOAP serialized along with its
    /// header; every field is an auto-property, so nothing here checks values.
    /// </summary>
    [Serializable]
    ///<summary>
    ///pre_sales_detail
    ///挂单销售单明细表
    ///</summary>
    public class PreSalesDetailMaster
    {
        /// <summary>
        /// A public parameterless constructor is kept so serializers and data mappers can create an
        /// instance and then fill the properties one at a time.
        /// </summary>
        public PreSalesDetailMaster() { }

        /// <summary>
        /// Row key of the detail line. It is a string, so any key format fits, and nothing here
        /// checks that it is unique or not null.
        /// </summary>
        public string id
        { get; set; }

        /// <summary>
        /// 销售单ID
        /// </summary>
        public string salesId
        { get; set; }

        /// <summary>
        /// 来源销售单号
        /// </summary>
        public string salesNo
        { get; set; }

        /// <summary>
        /// 销售单明细序号
        /// </summary>
        public int lineNo
        { get; set; }

        /// <summary>
        /// 销售单日期
        /// </summary>
        public string salesDate
        { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string itemId
        { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode
        { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName
        { get; set; }

        /// <summary>
        /// 商品类型
        /// </summary>
        public string itemType
        { get; set; }

        /// <summary>
        /// 计量方式，计重(Y),计件(N)
        /// </summary>
        public string measureFlag
        { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal? retailPrice
        { get; set; }

        /// <summary>
        /// 销售价
        /// </summary>
        public decimal? salesPrice
        { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal? salesQty
        { get; set; }

        /// <summary>
        /// 销售金额
        /// </summary>
        public decimal? salesAmt
        { get; set; }

        /// <summary>
        /// 会员折扣金额
        /// </summary>
        public decimal? vIPDiscAmt
        { get; set; }

        /// <summary>
        /// VIP价
        /// </summary>
        public decimal? vipprice
        { get; set; }

        /// <summary>
        /// 满折金额
        /// </summary>
        public decimal? fullMarkdownAmt
        { get; set; }

        /// <summary>
        /// 促销金额
        /// </summary>
        public decimal? markdownAmt
        { get; set; }

        /// <summary>
        /// 折扣金额
        /// </summary>
        public decimal? discountAmt
        { get; set; }

        /// <summary>
        /// 总折扣金额
        /// </summary>
        public decimal? tTLDiscAmt
        { get; set; }

        /// <summary>
        /// 单品折扣价
        /// </summary>
        public decimal? singleDiscPrice
        { get; set; }

        /// <summary>
        /// 单品折扣金额
        /// </summary>
        public decimal? singleDiscAmt
        { get; set; }

        /// <summary>
        /// 单品折扣人id
        /// </summary>
        public string singleDiscById
        { get; set; }

        /// <summary>
        /// 单品折扣人code
        /// </summary>
        public string singleDiscByCode
        { get; set; }

        /// <summary>
        /// 单品折扣人
        /// </summary>
        public string singleDiscByName
        { get; set; }

        /// <summary>
        /// 单品折扣类型：A单品折,B附加的 
        /// </summary>
        public string discuntType
        { get; set; }

        /// <summary>
        /// 减免类型：P:折扣减免,V：金额减免，R：赠送数量,RE： 赠品退
        /// </summary>
        public string deductType
        { get; set; }

        /// <summary>
        /// 减免数值
        /// </summary>
        public decimal? deductValue
        { get; set; }

        /// <summary>
        /// 营业员ID
        /// </summary>
        public string salespersonId
        { get; set; }

        /// <summary>
        /// 营业员编码
        /// </summary>
        public string salespersonCode
        { get; set; }

        /// <summary>
        /// 营业员姓名
        /// </summary>
        public string salespersonName
        { get; set; }

        /// <summary>
        /// 最低限价
        /// </summary>
        public decimal? minPrice
        { get; set; }

        /// <summary>
        /// 成本价
        /// </summary>
        public decimal? costPrice
        { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string specificateion
        { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string unitName
        { get; set; }

        /// <summary>
        /// 是否缺货
        /// </summary>
        public int? isStock
        { get; set; }

        /// <summary>
        /// 是否已上传
        /// </summary>
        public int? isUpload
        { get; set; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public int? isDelete
        { get; set; }

        /// <summary>
        /// 来源退货单号：通过单据明细找到主单
        /// </summary>
        public string returnSalesId
        { get; set; }

        /// <summary>
        /// Source return sales number. It pairs with returnSalesId, and the two are set separately,
        /// so nothing keeps them in step.
        /// </summary>
        public string returnSalesNo
        { get; set; }

        /// <summary>
        /// 来源退货单ID
        /// </summary>
        public string returnSalesItemId
        { get; set; }

        /// <summary>
        /// 创建日期时间
        /// </summary>
        public string createdTime
        { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy
        { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 分库编号
        /// </summary>
        public int? shardingDB
        { get; set; }

        /// <summary>
        /// 数据库同步更新时间
        /// </summary>
        public string sysUpdateTime
        { get; set; }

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
        /// 销售类型
        /// </summary>
        public string salesType
        { get; set; }

        /// <summary>
        /// 打印标签
        /// </summary>
        public string isLabelPrint
        { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName
        { get; set; }

        /// <summary>
        /// 拼音码
        /// </summary>
        public string PYCode
        { get; set; }

        /// <summary>
        /// 交接班ID
        /// </summary>
        public string handoverId
        { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string categoryId
        { get; set; }

        /// <summary>
        /// Category name. It is held as plain text beside categoryId and categoryCode, so a change
        /// to the category does not update it here.
        /// </summary>
        public string categoryName
        { get; set; }

        /// <summary>
        /// Category code. It is kept as a string next to categoryId, and nothing here checks that
        /// the two refer to the same category.
        /// </summary>
        public string categoryCode
        { get; set; }

        /// <summary>
        /// Brand name. It is held as plain text, so a later rename of the brand does not reach rows
        /// already saved.
        /// </summary>
        public string brandName
        { get; set; }

        /// <summary>
        /// Brand ID. It is a string key, and no check here ties it to brandName.
        /// </summary>
        public string brandId
        { get; set; }

        /// <summary>
        /// Vendor ID. It is a string key, and it is stored without any reference to vendorName.
        /// </summary>
        public string vendorId
        { get; set; }

        /// <summary>
        /// Vendor name. It is a plain-text copy stored with the line.
        /// </summary>
        public string vendorName
        { get; set; }

        /// <summary>
        /// Store system code. It is held beside storeId and storeName, and no rule here links the
        /// three.
        /// </summary>
        public string storeSysCode
        { get; set; }

        /// <summary>
        /// 销售类型
        /// </summary>
        public int? salesItemType
        { get; set; }

        /// <summary>
        /// 自定义1，用于存储套餐等的图片信息
        /// </summary>
        public string define1
        { get; set; }

        /// <summary>
        /// 自定义2
        /// </summary>
        public string define2
        { get; set; }

        /// <summary>
        /// 自定义3
        /// </summary>
        public string define3
        { get; set; }
        /// <summary>
        /// 自定义4
        /// </summary>
        public string define4 { get; set; }

        /// <summary>
        /// 自定义5
        /// </summary>
        public string define5 { get; set; }

        /// <summary>
        /// 逐项四舍五入后数量
        /// </summary>
        public decimal? roundAmt
        { get; set; }

        /// <summary>
        /// 赠品标识N,Y
        /// </summary>
        public string isFree
        { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public string uploadDataTime
        { get; set; }

        /// <summary>
        /// 自选码
        /// </summary>
        public string selfNum
        { get; set; }

        /// <summary>
        /// 单品折扣类型,优惠券
        /// </summary>
        public decimal? singleTTLDiscAmt
        { get; set; }

        /// <summary>
        /// 整单折扣金额
        /// </summary>
        public decimal? fullOrderTTLDiscAmt
        { get; set; }

        /// <summary>
        /// 退货总数量
        /// </summary>
        public decimal? allReturnQty { get; set; }

        /// <summary>
        /// 价盘价
        /// </summary>
        public decimal? shopPrice
        { get; set; }

        /// <summary>
        /// 价盘金额
        /// </summary>
        public decimal? shopAmt
        { get; set; }

        /// <summary>
        /// 柜台
        /// </summary>
        public string shoppeId
        { get; set; }

        /// <summary>
        /// Counter number. It belongs with shoppeId, and both are set separately.
        /// </summary>
        public string shoppeNo
        { get; set; }

        /// <summary>
        /// Counter name. It is a plain-text copy with no link to shoppeId.
        /// </summary>
        public string shoppeName
        { get; set; }

        /// <summary>
        /// 积分比例1比x
        /// </summary>
        public decimal? lyRate
        { get; set; }

        /// <summary>
        /// 打印说明
        /// </summary>
        public string printRemark1
        { get; set; }

        /// <summary>
        /// 关联主商品类型
        /// </summary>
        public string relatedType
        { get; set; }

        /// <summary>
        /// 关联主商品ID
        /// </summary>
        public string parentSpuId
        { get; set; }

        /// <summary>
        /// 关联主商品名称
        /// </summary>
        public string parentSpuName
        { get; set; }

        /// <summary>
        /// 分组ID
        /// </summary>
        public string groupId
        { get; set; }

        /// <summary>
        /// 分组名称
        /// </summary>
        public string groupName
        { get; set; }

        /// <summary>
        /// 商品状态，0正常，1挂起, 4退菜
        /// </summary>
        public int itemStatus
        { get; set; }

        /// <summary>
        /// 退菜原因
        /// </summary>
        public string returnReason
        { get; set; }

    }
}
