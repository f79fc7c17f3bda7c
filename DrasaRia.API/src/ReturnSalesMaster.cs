using DrasaRia.Common;
using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 零售单
    /// </summary>
    public class ReturnSalesMaster
    {
        /// <summary>
        /// 查询总条数
        /// </summary>
        public int total
        {
            get; set;
        }
        /// <summary>
        /// 每页显示条数，默认20
        /// </summary>
        public int size
        {
            // As on the transfer paging wrapper, the labels of pages and current appear swapped
            // against their names.
            get; set;
        }
        /// <summary>
        /// 当前页
        /// </summary>
        public int pages
        {
            get; set;
        }
        /// <summary>
        /// 最大页数
        /// </summary>
        public int current
        {
            get; set;
        }
        /// <summary>
        /// 记录
        /// </summary>
        public List<sales> records
        {
            get; set;
        }
    }
    /// <summary>
    /// Marked Serializable together with its detail, payment, points and bonus types, so the whole
    /// receipt graph can be serialized; a new member type added here must also be serializable.
    /// </summary>
    [Serializable]
    public class sales
    {
        /// <summary>
        /// Id
        /// </summary>
        public string id
        {
            get; set;
        }
        /// <summary>
        /// 销售单号
        /// </summary>
        public string salesNo
        {
            get; set;
        }
        /// <summary>
        /// 类型S-销售 R-退款 V-取消单 W-批发单
        /// </summary>
        public string salesType
        {
            get; set;
        }
        /// <summary>
        /// 类型 T - 挂账
        /// </summary>
        public string saleStatus
        {
            get; set;
        }
        /// <summary>
        /// 单据状态
        /// </summary>
        public DrasaRia.Common.SalesStatusType StatusType
        {
            get
            {
                // Defaults to Paid, so null, empty, "S" and any unlisted code all map to Paid.
                DrasaRia.Common.SalesStatusType status = SalesStatusType.Paid;
                if (String.IsNullOrEmpty(saleStatus))
                {
                    status = SalesStatusType.Paid;
                }
                else if (String.Compare(saleStatus, "S", true) == 0)
                {
                    status = SalesStatusType.Paid;
                }
                // Separate if, not else-if: saleStatus "W", in any letter case, always overrides
                // the default to Charg. String.Compare treats null as less than "W", so a null
                // status stays Paid.
                if (String.Compare(saleStatus, "W", true) == 0)
                {
                    status = SalesStatusType.Charg;
                }

                return status;
            }
        }

        /// <summary>
        /// 类型名称
        /// </summary>
        public string salesTypeName
        {
            get
            {
                // Compared case-sensitively, unlike StatusType; a lower-case "r" would fall
                // through to the sale label.
                if (salesType == "S")
                {
                    return "销售单";
                }
                else if (salesType == "V")
                {
                    return "取消单";
                }
                else if (salesType == "R")
                {
                    return "退货单";
                }
                else if (salesType == "W")//批发单
                {
                    return "批发单";
                }
                // Any unknown or null salesType is labelled as a sale, so a new type code needs
                // its own branch here.
                return "销售单";
            }
        }

        /// <summary>
        /// 支付信息
        /// </summary>
        public string payInfo
        {
            get; set;
        }
        /// <summary>
        /// 销售金额
        /// </summary>
        public decimal salesAmt
        {
            get; set;
        }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal salesQty
        {
            get; set;
        }
        /// <summary>
        /// 找零金额
        /// </summary>
        public decimal? changeAmt
        {
            get; set;
        }
        /// <summary>
        /// 销售POS时间
        /// </summary>
        public string salesTime
        {
            get; set;
        }
        /// <summary>
        /// 导购
        /// </summary>
        public string salesmanName1
        {
            get; set;
        }
        /// <summary>
        /// 协助员工
        /// </summary>
        public string salesmanName2
        {
            get; set;
        }
        /// <summary>
        /// 导购
        /// </summary>
        public string salesmanCode1
        {
            get; set;
        }

        /// <summary>
        /// 会员编码
        /// </summary>
        public string custCode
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
        /// 会员地址
        /// </summary>
        public string custAddr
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
        /// 退货时客户带来的单号
        /// </summary>
        public string voidSalesNo
        {
            get; set;
        }

        /// <summary>
        /// 退货时关联正向销售单的销售单号
        /// </summary>
        public string returnSalesNo
        {
            get; set;
        }

        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeCode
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
        /// 单据号
        /// 找零，原值返还
        /// </summary>
        public decimal shangeAmt
        {
            get; set;
        }
        /// <summary>
        /// 销售人ID
        /// </summary>
        public string sreatedBy
        {
            get; set;
        }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string sreatedTime
        {
            get; set;
        }
        /// <summary>
        /// POSID
        /// </summary>
        public string pOSId
        {
            get; set;
        }
        /// <summary>
        /// POS类型
        /// </summary>
        public string pOSType
        {
            get; set;
        }
        /// <summary>
        /// 销售日期
        /// </summary>
        public string salesDate
        {
            get; set;
        }
        /// <summary>
        /// 交班ID 0-未交班 否则-已交班
        /// </summary>
        public string handoverId
        {
            get; set;
        }
        /// <summary>
        /// 付款金额
        /// </summary>
        public decimal payAmt
        {
            get; set;
        }
        /// <summary>
        /// T类型的流水号小票打印使用
        /// </summary>
        public string serialNum
        {
            get; set;
        }
        /// <summary>
        /// 收银员Id
        /// </summary>
        public string cashierId
        {
            get; set;
        }
        /// <summary>
        /// 收银员名称 ， 收银单已结单后，在返回列表显示时不再从ActiveMICashier 关联，而是从当前表获取cashierName
        /// </summary>
        public string cashierName
        {
            get; set;
        }
        /// <summary>
        /// 收银员账号
        /// </summary>
        public string cashierCode
        {
            get; set;
        }
        /// <summary>
        /// 零售金额
        /// </summary>
        public decimal retailAmt
        {
            get; set;
        }
        /// <summary>
        /// 优惠金额
        /// </summary>
        public decimal? discountAmt
        {
            get; set;
        }
        /// <summary>
        /// VIP优惠金额
        /// </summary>
        public decimal? vIPDiscAmt
        {
            get; set;
        }
        /// <summary>
        /// 顾客生日
        /// </summary>
        public string cirthDay
        {
            get; set;
        }
        /// <summary>
        /// 会员等级编码
        /// </summary>
        public string custGradeCode
        {
            get; set;
        }
        /// <summary>
        /// 会员等级ID
        /// </summary>
        public string custGradeId
        {
            get; set;
        }
        /// <summary>
        /// 会员等级名称
        /// </summary>
        public string custGradeName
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
        /// 会员名称
        /// </summary>
        public string custName
        {
            get; set;
        }
        /// <summary>
        /// 会员生日
        /// </summary>
        public string birthDay
        {
            get; set;
        }
        /// <summary>
        /// 取消状态
        /// </summary>
        public string cancelStatus
        {
            get; set;
        }
        /// <summary>
        /// 订单渠道
        /// </summary>
        public string orderChannel
        {
            get; set;
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy
        {
            get; set;
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime
        {
            get; set;
        }
        /// <summary>
        /// 抹零
        /// </summary>
        public decimal? roundAmt
        {
            get; set;
        }
        /// <summary>
        /// 促销优惠总额-按单品
        /// </summary>
        public decimal? singleTTLDiscAmt
        {
            get; set;
        }
        /// <summary>
        /// 促销优惠总额-按订单
        /// </summary>
        public decimal? fullOrderTTLDiscAmt
        {
            get; set;
        }
        /// <summary>
        /// 会员余额
        /// </summary>
        public decimal? custBalance
        {
            get;set;
        }

        /// <summary>
        /// 总积分
        /// </summary>
        public decimal? tTLPointValue
        {
            get; set;
        }

        /// <summary>
        /// 积分余额
        /// </summary>
        public decimal? beforeTTLPoint
        {
            get; set;
        }

        /// <summary>
        /// 打印次数
        /// </summary>
        public decimal? printNum
        {
            get; set;
        }

        /// <summary>
        /// 最后一次打印时间
        /// </summary>
        public string printTime
        {
            get; set;
        }

        /// <summary>
        /// 开票人
        /// </summary>
        public string define2
        {
            get; set;
        }
        /// <summary>
        /// 毛利
        /// </summary>
        public decimal? profitAmt
        {
            get; set;
        }
        /// <summary>
        /// 存储商品明细
        /// </summary>
        public List<salesDetail> items
        {
            get; set;
        }

        /// <summary>
        /// 存储商品分佣金明细(待平共享) 
        /// </summary>
        public List<salesDetailBonus> bonusList
        {
            get; set;
        }

        /// <summary>
        /// 存储支付方式明细
        /// </summary>
        public List<salesPay> payments
        {
            get; set;
        }

        /// <summary>
        /// 顾客余额信息
        /// </summary>
        public custpointbalance posCustpointbalance
        {
            get; set;
        }
        #region 区域桌号
        /// <summary>
        /// 区域Id
        /// </summary>
        public string tableId
        {
            get; set;
        }
        /// <summary>
        /// 区域编码
        /// </summary>
        public string tableCode
        {
            get; set;
        }
        /// <summary>
        /// 区域名称
        /// </summary>
        public string tableName
        {
            get; set;
        }
        /// <summary>
        /// 桌号区域Id
        /// </summary>
        public string areaId
        {
            get; set;
        }
        /// <summary>
        /// 桌号区域编码
        /// </summary>
        public string areaCode
        {
            get; set;
        }
        /// <summary>
        /// 桌号区域名称
        /// </summary>
        public string areaName
        {
            get; set;
        }
        #endregion
        /// <summary>
        /// 接待人数
        /// </summary>
        public decimal? personNum
        {
            get; set;
        }

        /// <summary>
        /// 是否推送电子发票成功
        /// </summary>
        public string IsEtStoreElecSuccess
        {
            get; set;
        }
        /// <summary>
        /// 电子发票推送返回的发票地址
        /// 流式,url
        /// </summary>
        public string InvoiceUrlData
        {
            get; set;
        }
    }
    /// <summary>
    ///明细实体
    /// </summary>
    [Serializable]
    public class salesDetail
    {
        public string id
        {
            get; set;
        }
        public string salesId
        {
            get; set;
        }
        public string salesNo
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
        public string createdTime
        {
            get; set;
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal? retailPrice
        {
            get; set;
        }
        /// <summary>
        /// 会员价
        /// </summary>
        public decimal? vipprice
        {
            get; set;
        }
        /// <summary>
        /// 销售价
        /// </summary>
        public decimal? salesPrice
        {
            get; set;
        }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal? salesQty
        {
            get; set;
        }
        /// <summary>
        /// 销售金额
        /// </summary>
        public decimal? salesAmt
        {
            get; set;
        }
        /// <summary>
        /// 排序号
        /// </summary>
        public int? lineNo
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
        /// 商品ID
        /// </summary>
        public string itemId
        {
            get; set;
        }
        /// <summary>
        /// 可退货数量
        /// </summary>
        public decimal? allowReturnQty
        {
            get
            {
                // Both branches return salesQty, so the value always equals salesQty, null
                // included; the condition has no effect on the result.
                if (this.salesQty != 0 || this.salesQty == null)
                {
                    return this.salesQty;
                }
                return this.salesQty;
            }
        }
        /// <summary>
        /// 退货数量
        /// </summary>
        public decimal? returnQty
        {
            get
            {
                // Same as allowReturnQty: always salesQty, whatever the condition says.
                if (this.salesQty != 0 || this.salesQty == null)
                {
                    return this.salesQty;
                }
                return this.salesQty;
            }
        }
        /// <summary>
        /// 商品类型
        /// </summary>
        public string itemType
        {
            get; set;
        }
        /// <summary>
        /// 1-定价商品
        /// </summary>
        public int IsStock
        {
            get; set;
        }
        /// <summary>
        /// 所有可能的退货数量
        /// </summary>
        public decimal? allReturnQty
        {
            get; set;
        }
        /// <summary>
        /// 进价
        /// </summary>
        public decimal? costPrice
        {
            get; set;
        }
        /// <summary>
        /// 进货金额
        /// </summary>
        public decimal? costAmt
        {
            get; set;
        }
        /// <summary>
        /// 商品参数表中的价类名称
        /// </summary>
        public string cateCode
        {
            get; set;
        }
        /// <summary>
        /// 类ID
        /// </summary>
        public string categoryId
        {
            get; set;
        }
        /// <summary>
        /// 类名称
        /// </summary>
        public string categoryName
        {
            get; set;
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public string brandId
        {
            get; set;
        }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string brandName
        {
            get; set;
        }
        /// <summary>
        /// 厂商编码
        /// </summary>
        public string vendorId
        {
            get; set;
        }
        /// <summary>
        /// 厂商名称
        /// </summary>
        public string vendorName
        {
            get; set;
        }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string unitName
        {
            get; set;
        }
        /// <summary>
        /// 自定义单码
        /// </summary>
        public string selfNum
        {
            get; set;
        }
        /// <summary>
        /// 单品优惠总额
        /// </summary>
        public decimal? singleTTLDiscAmt
        {
            get; set;
        }
        /// <summary>
        /// 单据优惠总额
        /// </summary>
        public decimal? fullOrderTTLDiscAmt
        {
            get; set;
        }
        /// <summary>
        /// 奖励金
        /// </summary>
        public decimal? roundAmt
        {
            get; set;
        }
        /// <summary>
        /// 专柜编码
        /// </summary>
        public string shoppeId
        {
            get; set;
        }
        /// <summary>
        /// 专柜代码
        /// </summary>
        public string shoppeNo
        {
            get; set;
        }
        /// <summary>
        /// 专柜名称
        /// </summary>
        public string shoppeName
        {
            get; set;
        }
        /// <summary>
        /// 扣率
        /// </summary>
        public decimal? lyRate
        {
            get; set;
        }
        /// <summary>
        /// 保留字1
        /// </summary>
        public string define1
        {
            get; set;
        }
        /// <summary>
        /// 保留字2
        /// </summary>
        public string define2
        {
            get; set;
        }
        /// <summary>
        /// 保留字3
        /// </summary>
        public string define3
        {
            get; set;
        }
        /// <summary>
        /// 保留字4
        /// </summary>
        public string define4
        {
            get; set;
        }
        /// <summary>
        /// 父商品Spu编码
        /// </summary>
        public string parentSpuId
        {
            get; set;
        }
        /// <summary>
        /// 父商品Spu名称
        /// </summary>
        public string parentSpuName
        {
            get; set;
        }
        /// <summary>
        /// 分组编码
        /// </summary>
        public string groupId
        {
            get; set;
        }
        /// <summary>
        /// 分组名称
        /// </summary>
        public string groupName
        {
            get; set;
        }
        /// <summary>
        /// 商品行状态N-正常 D-已取消 V-赠送
        /// </summary>
        public string itemStatus
        {
            get; set;
        }
        /// <summary>
        /// 退货原因
        /// </summary>
        public string returnReason
        {
            get; set;
        }
        /// <summary>
        /// 促销ID
        /// </summary>
        public string mPid
        {
            get; set;
        }
        /// <summary>
        /// 销售人员ID
        /// </summary>
        public string salespersonId
        {
            get; set;
        }
        /// <summary>
        /// 销售人员编码
        /// </summary>
        public string salespersonCode
        {
            get; set;
        }
        /// <summary>
        /// 销售人员名称
        /// </summary>
        public string salespersonName
        {
            get; set;
        }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string specificateion
        {
            get; set;
        }
        /// <summary>
        /// 商品行打印备注
        /// </summary>
        public string printRemark1
        {
            get; set;
        }
        /// <summary>
        /// 商品自定义编码
        /// </summary>
        public string externCode
        {
            get; set;
        }
        /// <summary>
        /// 最小拼柜单位商品ID
        /// 本商品对应的最小拼柜单位的商品ID
        /// </summary>
        public string minPgItemId
        {
            get; set;
        }
        /// <summary>
        /// 最小拼柜单位商品编码
        /// 本商品对应的最小拼柜单位的商品编码
        /// </summary>
        public string minPgItemCode
        {
            get; set;
        }
        /// <summary>
        /// 最小拼柜单位商品名称
        /// 本商品对应的最小拼柜单位的商品名称
        /// </summary>
        public string minPgItemName
        {
            get; set;
        }
        /// <summary>
        /// 最小拼柜商品单位数量
        /// 1.本商品相当于最小拼柜单位数量
        /// 2.本商品的计算拼柜数量，最小拼柜单位商品=商品数量*拼柜单位比例
        /// </summary>
        public decimal minPgQty
        {
            get; set;
        }
        /// <summary>
        /// 门店售价
        /// </summary>
        public decimal? ShopPrice
        {
            get; set;
        }
        /// <summary>
        /// 门店售价*数量 = 门店金额
        /// </summary>
        public decimal? ShopAmt
        {
            get; set;
        }
        /// <summary>
        /// 单品优惠行如果有优惠则必须对应一个分摊类型比如：（抹零，整单优惠，商品优惠，活动优惠，会员优惠，VIP优惠，VIP会员优惠，扣率优惠，原价优惠）
        /// </summary>
        public string singleDiscByName
        {
            get; set;
        }
        /// <summary>
        /// 毛利
        /// </summary>
        public decimal? profitAmt
        {
            get; set;
        }
        /// <summary>
        /// 赠品
        /// </summary>
        public string IsFree
        {
            get; set;
        }

        /// <summary>
        /// 成本含税率
        /// </summary>
        public decimal? costTaxPercent
        {
            get; set;
        }

        /// <summary>
        /// 不含税单位成本
        /// </summary>
        public decimal? untaxPurchasePrice
        {
            get;set;
        }

        /// <summary>
        /// 不含税成本
        /// </summary>
        public decimal unTaxCostAmt
        {
            get
            {
                // Percent becomes a factor rounded to two decimals, then 1 is added; null counts
                // as 0%. For example, 13 gives 1.13 and 6.5 gives 1.07 after rounding (0.065
                // rounds to 0.06 under banker's rounding, so 1.06).
                decimal taxRateSet = decimal.One + decimal.Round((costTaxPercent.GetValueOrDefault() / 100), 2);

                // Cost is divided by the factor and rounded to three places: 113 at 13% gives
                // 100.000. A null cost gives 0. The divisor is never zero for percents above -100.
                return decimal.Round(costAmt.GetValueOrDefault() / taxRateSet, 3);
            }
        }

        /// <summary>
        /// 销售含税率
        /// </summary>
        public decimal? salesTaxPercent
        {
            get; set;
        }

        /// <summary>
        /// 不含税销售额
        /// </summary>
        public decimal unTaxSalesAmt
        {
            get
            {
                // Same tax factor rule as cost, built from salesTaxPercent.
                decimal taxRateSet = decimal.One + decimal.Round((salesTaxPercent.GetValueOrDefault() / 100), 2);
                // For example, salesAmt 106 at 6% gives 100.000; a null amount gives 0.
                return decimal.Round(salesAmt.GetValueOrDefault() / taxRateSet, 3);
            }
        }

        /// <summary>
        /// MN-有形商品 M-无形商品 以此判断导购掉单奖金
        /// </summary>
        public string relatedType { set; get; } = "M";

        /// <summary>
        /// 提成明细集合
        /// </summary>
        public List<salesDetailBonus> lstDetailBonus
        {
            // Starts as an empty list, so it is never null after construction unless a caller or
            // deserializer sets it to null.
            get;set;
        } = new List<salesDetailBonus>();
    }
    /// <summary>
    /// 支付明细实体
    /// </summary>
    [Serializable]
    public class salesPay
    {

        public string id
        {
            get; set;
        }
        /// <summary>
        /// 交易的门店主键
        /// </summary>
        public string storeId
        {
            get; set;
        }
        /// <summary>
        /// 交易门店的编码
        /// </summary>
        public string storeCode
        {
            get; set;
        }
        public string salesId
        {
            get; set;
        }
        public string salesNo
        {
            get; set;
        }
        public int? lineNo
        {
            get; set;
        }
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
        /// 支付金额
        /// </summary>
        public decimal payAmt
        {
            get; set;
        }
        /// <summary>
        /// 支付POS标识pos001
        /// </summary>
        public string pOSId
        {
            get; set;
        }
        /// <summary>
        /// 行支付日期yyyy-MM-dd
        /// </summary>
        public string payDate
        {
            get; set;
        }
        public string createdTime
        {
            get; set;
        }
        public string createdBy
        {
            get; set;
        }
        /// <summary>
        /// 优惠券码
        /// </summary>
        public string payTransId
        {
            get; set;
        }
        /// <summary>
        /// 乐刷支付备注
        /// </summary>
        public string lklRemark
        {
            get; set;
        }
        /// <summary>
        /// 退货时关联负责销售单的销售单号
        /// </summary>
        public string salesType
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
        /// 备注
        /// </summary>
        public string remark
        {
            get; set;
        }
        /// <summary>
        /// 交班ID 0-未交班 否则-已交班
        /// </summary>
        public string handoverId
        {
            get; set;
        }
        /// <summary>
        /// 保留字1
        /// </summary>
        public string define1
        {
            get; set;
        }
        /// <summary>
        /// 保留字2
        /// </summary>
        public string define2
        {
            get; set;
        }
        /// <summary>
        /// 单据类型名称
        /// </summary>
        public string salesTypeName
        {
            get; set;
        }
        public string cashierId
        {
            get; set;
        }
        public string cashierCode
        {
            get; set;
        }
        /// <summary>
        /// 收银员
        /// </summary>
        public string cashierName
        {
            get; set;
        }
        /// <summary>
        /// 门店系统编码
        /// </summary>
        public string storeSysCode
        {
            get; set;
        }
        /// <summary>
        /// 从本单匹配的支付行
        /// </summary>
        public int changeFlag
        {
            get; set;
        }
    }

    /// <summary>
    /// 会员积分账户实体
    /// </summary>
    [Serializable]
    public class custpointbalance
    {
        public string id
        {
            get; set;
        }
        public string custId
        {
            get; set;
        }
        public string storeId
        {
            get; set;
        }
        /// <summary>
        /// 全部充值额
        /// </summary>
        public decimal? allChargeAccount
        {
            get; set;
        }
        /// <summary>
        /// ttlChargeAccount
        /// </summary>
        public decimal? ttlChargeAccount
        {
            get; set;
        }
        public string lastUpdateTime
        {
            get; set;
        }
        public string lastUpdateBy
        {
            get; set;
        }
        public string createdTime
        {
            get; set;
        }
        public string createdBy
        {
            get; set;
        }
        /// <summary>
        /// 包含系统创建者，门店创建者，会员手机创建者
        /// </summary>
        public string sysUpdateTime
        {
            get; set;
        }
        /// <summary>
        /// 共计充值金额
        /// </summary>
        public decimal? ttlrecharge
        {
            get; set;
        }
        /// <summary>
        /// 总积分
        /// </summary>
        public decimal? ttlpoints
        {
            get; set;
        }
        /// <summary>
        /// 共计积分
        /// </summary>
        public decimal? allPoints
        {
            get; set;
        }
        /// <summary>
        /// 共计充值
        /// </summary>
        public decimal? allRecharge
        {
            get; set;
        }

    }

    /// <summary>
    /// 导购佣金实体
    /// </summary>
    [Serializable]
    public class salesDetailBonus
    {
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
        /// 门店编码
        /// </summary>
        public string storeSysCode
        {
            get; set;
        }
        /// <summary>
        /// 业务编码
        /// </summary>
        public string businessCode
        {
            get; set;
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string itemId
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
        /// 类别ID
        /// </summary>
        public string categoryId
        {
            get; set;
        }
        /// <summary>
        /// 类别编码
        /// </summary>
        public string categoryCode
        {
            get; set;
        }
        /// <summary>
        /// 类别名称
        /// </summary>
        public string categoryName
        {
            get; set;
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public string brandId
        {
            get; set;
        }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string brandName
        {
            get; set;
        }
        /// <summary>
        /// 顾客ID
        /// </summary>
        public string custId
        {
            get; set;
        }
        /// <summary>
        /// 顾客编码
        /// </summary>
        public string custCode
        {
            get; set;
        }
        /// <summary>
        /// 顾客名称
        /// </summary>
        public string custName
        {
            get; set;
        }
        /// <summary>
        /// 是否为散客
        /// </summary>
        public bool IsGuest
        {
            // A guest is exactly switchGuest == 0. The empty-string test is always true for an
            // int, so only the comparison decides.
            get
            {
                bool isGuestSwitch = false;
                // An int formatted as text is never empty, so this check always passes.
                if (!string.IsNullOrEmpty($"{switchGuest}"))
                {
                    if (switchGuest.Equals(0))
                        isGuestSwitch = true;
                }
                return isGuestSwitch;
            }
        }
        /// <summary>
        /// 是否切换VIP
        /// </summary>
        public int switchGuest { get; set; } = 1;

        /// <summary>
        /// 是否切换会员
        /// </summary>
        public int switchMr
        {
            get; set;
        }
        /// <summary>
        /// 是否为会员
        /// </summary>
        public bool IsMr
        {
            // A member is exactly switchMr == 1. Default 0 means not a member.
            get
            {
                bool ismrSwitch = false;
                if (!string.IsNullOrEmpty($"{switchMr}"))
                {
                    if (switchMr.Equals(1))
                        ismrSwitch = true;
                }
                return ismrSwitch;
            }
        }
        /// <summary>
        /// 绩效系数
        /// </summary>
        public decimal performanceRatio
        {
            get; set;
        }
        /// <summary>
        /// 绩效
        /// </summary>
        public decimal performanceAmt
        {
            get; set;
        }
        /// <summary>
        /// 提成比例
        /// </summary>
        public decimal royaltyRatio
        {
            get; set;
        }
        /// <summary>
        /// 提成金额
        /// </summary>
        public decimal royaltyAmt
        {
            get; set;
        }
        /// <summary>
        /// 销售价
        /// </summary>
        public decimal salesPrice
        {
            get; set;
        }

        /// <summary>
        /// 零售金额
        /// (吊牌)
        /// </summary>
        public decimal retailAmt
        {
            get; set;
        }

        /// <summary>
        /// 实际销售金额
        /// </summary>
        public decimal realSalesAmt
        {
            get; set;
        }
        /// <summary>
        /// 活动优惠金额
        /// </summary>
        public decimal campaignAmt
        {
            get; set;
        }
        /// <summary>
        /// 成本价
        /// </summary>
        public decimal costPrice
        {
            get; set;
        }
        /// <summary>
        /// 成本金额
        /// </summary>
        public decimal costAmt
        {
            get; set;
        }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal salesQty
        {
            get; set;
        }

        /// <summary>
        /// 员工ID
        /// </summary>
        public string salesmanId
        {
            get; set;
        }
        /// <summary>
        /// 员工编码
        /// </summary>
        public string salesmanCode
        {
            get; set;
        }
        /// <summary>
        /// 员工名称
        /// </summary>
        public string salesmanName
        {
            get; set;
        }
        /// <summary>
        /// 销售行ID
        /// </summary>
        public string transDetailId
        {
            get; set;
        }
        /// <summary>
        /// 销售类型
        /// </summary>
        public string transType
        {
            get; set;
        }
        /// <summary>
        /// 销售单ID
        /// </summary>
        public string transId
        {
            get; set;
        }
        /// <summary>
        /// 销售单号
        /// </summary>
        public string transCode
        {
            get; set;
        }
        /// <summary>
        /// 销售时间
        /// </summary>
        public string transTime
        {
            get; set;
        }

        /// <summary>
        /// 数据状态
        /// 1：正常
        /// 2：作废（商品退货、活动重算、改变销售员、绩效系数修改、改变积分、会员BI维护会员切换、会员切换等）
        /// </summary>
        public int status
        {
            get; set;
        }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string payType
        {
            get; set;
        }

        /// <summary>
        /// 总共件数
        /// </summary>
        public int workTtlQty
        {
            get; set;
        }
        /// <summary>
        /// 销售序号
        /// </summary>
        public int workSortNo
        {
            get; set;
        }
        /// <summary>
        /// 顾客归属者ID
        /// </summary>
        public string custBelongManId
        {
            get; set;
        }
        /// <summary>
        /// 顾客归属者编码
        /// </summary>
        public string custBelongManCode
        {
            get; set;
        }
        /// <summary>
        /// 顾客归属者名称
        /// </summary>
        public string custBelongManName
        {
            get; set;
        }
        /// <summary>
        /// 协助员工ID
        /// </summary>
        public string staffWorkId
        {
            get; set;
        }
        /// <summary>
        /// 协助员工
        /// </summary>
        public string staffWorkName
        {
            get; set;
        }
        /// <summary>
        /// 提成类型
        /// </summary>
        public int workType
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
        /// 销售批次ID 每天的每次批次计算提成的 批次编号
        /// </summary>
        public string batchId
        {
            get; set;
        }
        /// <summary>
        /// 提成批次处理时间
        /// </summary>
        public string processTime
        {
            get; set;
        }
        /// <summary>
        /// 系统更新时间
        /// </summary>
        public string sysUpdateTime
        {
            get; set;
        }
        /// <summary>
        /// 已上传
        /// 1：已上传
        /// 2：未上传
        /// </summary>
        public int isUpload
        {
            get; set;
        }

        ///<summary>
        /// 客户端控制提成时的是否选中字段
        /// </summary>
        public bool check
        {
            get;set;
        }
    }
}
