/*
 * Provides one string helper and many data classes for items, price adjustments, combination
 * items, payments, reservations, QR codes, stock transfers, registration, sub-stores and stock
 * counts. Apart from StringExtensions, every type is a plain property bag with public getters and
 * setters and no behavior, so nothing here checks, converts or defaults values beyond what C#
 * does. Several list results repeat the same paging integers total, size, pages and current around
 * a records list. Several reply types repeat msg, code and errorCode around a data member.
 * Containers nest by holding lists of the row types declared beside them, such as Itemes with its
 * two component lists or recordes with its detail list.
 */
using DrasaRia.Common;

using DrasaRia.SysManage;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;



namespace DrasaRia.API
{
    /// <summary>
    /// Truncate is an extension method in a static class, so it can be called as value.Truncate(n)
    /// on any string where DrasaRia.API is in scope.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Keeps the first maxLength characters and appends the marker, so the result can be longer
        /// than maxLength. For example, "abcdefgh" with maxLength 5 becomes "abcde...(truncated)",
        /// which is 19 characters. With maxLength 0, a non-empty value becomes just the marker. A
        /// negative maxLength fails the length test for any non-empty value, so Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string Truncate(this string value, int maxLength)
        {
            // Null and empty inputs come back unchanged, so a null value yields null instead of
            // throwing.
            if (string.IsNullOrEmpty(value)) return value;
            return value.Length <= maxLength ? value : value.Substring(0, maxLength) + "...(truncated)";
        }
    }

    #region 更新商品状态

    /// <summary>
    /// Holds one item's master record plus flags and two component lists. Neither list has an
    /// initializer, so each stays null unless it is set.
    /// </summary>
    public class Itemes
    {

        /// <summary>
        /// Item
        /// </summary>
        public ItemlsMaster item { get; set; }

        /// <summary>
        /// 新品/
        /// </summary>
        public bool isAddOpt { get; set; }
        /// <summary>
        /// Like the other bool flags in this class, this is false when it is never assigned.
        /// </summary>
        public bool isRetailYunEditOpt { get; set; }
        public bool isInitStock { get; set; }

        /// <summary>
        /// 商品组合列表
        /// </summary>
        public List<otherpackItemList> otherpackItemList { get; set; }
        /// <summary>
        /// Holds groupItemList rows, which name their item by itemId rather than by the p-prefixed
        /// fields of otherpackItemList.
        /// </summary>
        public List<groupItemList> groupItemList { get; set; }

    }

    /// <summary>
    /// 商品组合列表
    /// </summary>
    public class otherpackItemList
    {

        /// <summary>
        /// Row type whose fields match groupItemList, except that it has no itemId and adds
        /// pItemId, pitemCode, pitemName and wholePrice1.
        /// </summary>
        public bool canEditPro { get; set; }

        public string id { get; set; }


        /// <summary>
        /// 序号
        /// </summary>
        public int index { get; set; }

        /// <summary>
        /// isSelected and isSelectedName are separate flags, and nothing here keeps them in step.
        /// </summary>
        public bool isSelected { get; set; }

        public bool isSelectedName { get; set; }

        /// <summary>
        /// 云品编辑的时候需要找到原始的商品才可以编辑
        /// </summary>
        public bool isYunItem { get; set; }

        public string itemCode { get; set; }

        public string itemName { get; set; }

        /// <summary>
        /// Quantity is decimal, so fractional amounts stay exact. It is 0 when never set.
        /// </summary>
        public decimal itemQty { get; set; }

        /// <summary>
        /// This field and the two p-prefixed fields after it have no counterpart in groupItemList.
        /// </summary>
        public string pItemId { get; set; }

        public string pitemCode { get; set; }


        public string pitemName { get; set; }

        /// <summary>
        /// The prices here are decimal and default to 0, so an absent price and a real zero look
        /// the same.
        /// </summary>
        public decimal purchasePrice { get; set; }

        public decimal retailPrice { get; set; }

        public string storeId { get; set; }

        public string unitId { get; set; }

        public string unitName { get; set; }

        /// <summary>
        /// Only this row type carries a wholesale-style price field; groupItemList has none.
        /// </summary>
        public decimal wholePrice1 { get; set; }
    }

    /// <summary>
    /// 商品组合列表
    /// </summary>
    public class groupItemList
    {
        /// <summary>
        /// Row type that mirrors otherpackItemList but identifies its item through itemId.
        /// </summary>
        public bool canEditPro { get; set; }

        public string id { get; set; }


        /// <summary>
        /// 序号
        /// </summary>
        public int index { get; set; }

        public bool isSelected { get; set; }

        public bool isSelectedName { get; set; }

        /// <summary>
        /// 云品编辑的时候需要找到原始的商品才可以编辑
        /// </summary>
        public bool isYunItem { get; set; }


        public string itemCode { get; set; }

        /// <summary>
        /// itemId takes the place of the pItemId, pitemCode and pitemName trio used by the sibling
        /// row type.
        /// </summary>
        public string itemId { get; set; }

        public string itemName { get; set; }

        public decimal itemQty { get; set; }

        public decimal purchasePrice { get; set; }

        public decimal retailPrice { get; set; }

        public string storeId { get; set; }

        public string unitId { get; set; }

        public string unitName { get; set; }
    }



    /// <summary>
    /// status is a string holding one of the codes listed on it, so an unlisted or empty code is
    /// not rejected at this level.
    /// </summary>
    public class UpdateItemAndSpuState
    {
        public string storeId { get; set; }

        /// <summary>
        /// 0启用前端显示1停用前端显示2启用所有终端显示3停用所有终端显示
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// This is one string rather than a list, and this type does not fix how several values are
        /// packed into it.
        /// </summary>
        public string batchOptItemIdStr { get; set; }

        /// <summary>
        /// param and the p-prefixed fields below are all strings, including pisOnlineSale, so any
        /// yes/no value is held as text rather than bool.
        /// </summary>
        public string param { get; set; }
        public string pbrandIds { get; set; }
        public string pcategoryIds { get; set; }
        public string pisOnlineSale { get; set; }
        public string pitemType { get; set; }
        public string psearchFlag { get; set; }
        public string pshoppeIds { get; set; }
    }

    #endregion 更新商品状态


    /// <summary>
    /// 拉卡拉扩展信息模型
    /// </summary>
    public class LKLExtendMaster

    {
        public string storeId { get; set; }

        public string POSId { get; set; }

        public string mac { get; set; }

        public string activationCode { get; set; }

        /// <summary>
        /// activationTime is stored as text, so no date parsing or validation happens on this
        /// object.
        /// </summary>
        public string activationTime { get; set; }
    }

    /// <summary>
    /// 拉卡拉登录信息
    /// </summary>
    public class LKLMaster

    {
        /// <summary>
        /// Shares storeId, mac and activationCode with LKLExtendMaster. serviceType below carries
        /// its documented codes as a string, for example "1" rather than 1.
        /// </summary>
        public string serviceNo { get; set; }

        /// <summary>
        /// 服务类型 0拉卡拉信息 1只获取拉卡拉注册码 2隔snum 缓存店铺本地信息 3隔snum 返回缓存的数据
        /// </summary>
        public string serviceType { get; set; }

        public string storeId { get; set; }

        public string mobileNo { get; set; }

        public string contactMan { get; set; }

        public string mac { get; set; }

        public string activationCode { get; set; }
    }

    #region 调价单

    /// <summary>
    /// 调价单列表返回实体
    /// </summary>
    public class ReturnAdjustMaster
    {
        /// <summary>
        /// Same four paging integers as ReturnFormulaMaster and QueryGoodsTrafficReturnMaster. They
        /// default to 0, and nothing checks them against records.Count.
        /// </summary>
        public int total { get; set; }

        public int size { get; set; }

        public int pages { get; set; }

        public int current { get; set; }

        /// <summary>
        /// Null unless it is assigned, so callers must check before iterating.
        /// </summary>
        public List<Adjust> records { get; set; }
    }

    /// <summary>
    /// records
    /// </summary>
    public class Adjust
    {
        /// <summary>
        /// adjPType and adjPStatuts below are strings, so tests against their documented codes must
        /// compare text, for example "2" and not 2.
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 调价单Num
        /// </summary>
        public string adjPNo { get; set; }

        /// <summary>
        /// 调价类型  0零售价    1会员价
        /// </summary>
        public string adjPType { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 状态  0单据处理中 1 待审核  2 审核通过(已生效)  3 审核不通过  4 已终止
        /// </summary>
        public string adjPStatuts { get; set; }

        /// <summary>
        /// Detail rows for this adjustment, which stay null when never set.
        /// </summary>
        public List<adjustDetailList> adjustPriceDetailList { get; set; }
    }

    /// <summary>
    /// Every field here is a string, including selfNum, retailPrice and vipPrice1, so prices and
    /// stock arrive as text and must be parsed before any arithmetic.
    /// </summary>
    public class adjustDetailList
    {
        public string itemId { get; set; }

        public string itemCode { get; set; }

        public string itemName { get; set; }

        public string unitName { get; set; }

        public string cateName { get; set; }

        /// <summary>
        /// 系统库存
        /// </summary>
        public string selfNum { get; set; }

        /// <summary>
        /// 原零售价
        /// </summary>
        public string retailPrice { get; set; }

        public string vipPrice1 { get; set; }

        public string color { get; set; }

        public string size { get; set; }
    }

    #endregion 调价单

    #region 组合商品

    /// <summary>
    /// Paged container for FormulaList rows, with the same paging shape as the other list results.
    /// </summary>
    public class ReturnFormulaMaster
    {
        public int total { get; set; }

        public int size { get; set; }

        public int pages { get; set; }

        public int current { get; set; }

        public List<FormulaList> records { get; set; }
    }


    /// <summary>
    /// Numeric typing is mixed here: retailPrice and itemQty are decimal, while purchasePrice,
    /// wholePrice1 and selfNum are strings.
    /// </summary>
    public class FormulaList
    {
        public string id { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }

        public string itemName { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal retailPrice { get; set; }

        public string unitId { get; set; }

        public string unitName { get; set; }

        /// <summary>
        /// 库存
        /// </summary>
        public string selfNum { get; set; }

        public string pycode { get; set; }

        public string cateName { get; set; }

        public string categoryId { get; set; }

        public string purchasePrice { get; set; }

        public string wholePrice1 { get; set; }

        /// <summary>
        /// sortNo is a non-nullable int, so a missing value reads as 0. The matching field in
        /// posPurchasedetails is nullable instead.
        /// </summary>
        public int sortNo { get; set; }

        public decimal itemQty { get; set; }

        public string specification { get; set; }
    }


    #endregion 组合商品

    /// <summary>
    /// Payment line tied to a sale through salesId and salesNo. The cashier fields and storeSysCode
    /// sit alongside it.
    /// </summary>
    public class ReturnSalePay
    {
        public string id { get; set; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 单据Id
        /// </summary>
        public string salesId { get; set; }

        /// <summary>
        /// 单据号
        /// </summary>
        public string salesNo { get; set; }

        /// <summary>
        /// payId and payCode are separate strings, and the codes listed on payCode arrive as text
        /// such as "20".
        /// </summary>
        public string payId { get; set; }

        /// <summary>
        /// 2：现金，3：信用卡，4：支票，20：微信，21：支付宝， 100: 聚客赏金币抵扣，101：聚客优惠券抵扣，
        /// 102：聚客折扣率券抵扣， 103：聚客满减券抵扣 ,117 QJ_TYPE qj钱管家付款结算,118 GPAY_TYPE 工银的G-PAY付款
        /// 400 S_DZQ_PAY 数字券 1017 MTWM_PLATFORM_MEITUAN_TAKEOUTPAY 美团外卖 payCode为110的就是美团外卖
        /// </summary>
        public string payCode { get; set; }

        public string payName { get; set; }

        /// <summary>
        /// The amount is decimal and defaults to 0.
        /// </summary>
        public decimal payAmt { get; set; }

        public string pOSId { get; set; }

        /// <summary>
        /// payDate and createdTime are plain strings, with no date type or format enforced here.
        /// </summary>
        public string payDate { get; set; }

        public string createdTime { get; set; }

        /// <summary>
        /// 销售人
        /// </summary>
        public string createdBy { get; set; }

        public string payTransId { get; set; }

        /// <summary>
        /// 拉卡拉备注
        /// </summary>
        public string lklRemark { get; set; }

        public string salesType { get; set; }

        public string storeName { get; set; }

        public string remark { get; set; }

        public string handoverId { get; set; }

        /// <summary>
        /// define1 and define2 are generic slots with no meaning fixed by this type.
        /// </summary>
        public string define1 { get; set; }

        public string define2 { get; set; }

        public string salesTypeName { get; set; }

        /// <summary>
        /// 收银员Id
        /// </summary>
        public string cashierId { get; set; }

        /// <summary>
        /// 收银员编码
        /// </summary>
        public string cashierCode { get; set; }

        /// <summary>
        /// 收银员名称
        /// </summary>
        public string cashierName { get; set; }

        /// <summary>
        /// 服务系统编码
        /// </summary>
        public string storeSysCode { get; set; }
    }


    /// <summary>
    /// Reply envelope whose data member is a typed StandThirdPayData object rather than a string.
    /// </summary>
    public class ReturnStandThirdPayMaster
    {
        public string msg { get; set; }

        public string code { get; set; }

        public string errorCode { get; set; }

        public string warnMsgType { get; set; }

        /// <summary>
        /// success is a string here, while ResponseData.success is bool, so the same-named flag
        /// must be read differently in each type.
        /// </summary>
        public string success { get; set; }

        public StandThirdPayData data { get; set; }
    }


    public class StandThirdPayData
    {
        /// <summary>
        /// applyStatus is a non-nullable int, so an absent status deserializes the same as 0.
        /// </summary>
        public int applyStatus { get; set; }

        /// <summary>
        /// The field name applyResion is used as spelled.
        /// </summary>
        public string applyResion { get; set; }

        public string mobilePhone { get; set; }

        public string storeName { get; set; }

        public string id { get; set; }

        public string drasariaServiceNo { get; set; }
    }

    /// <summary>
    /// 销售打印小票  同时做物流单据回填
    /// </summary>
    public class StockPrintNumUpdate
    {
        /// <summary>
        /// Identifies a sale by store, storeSysCode and salesId. It has no other fields.
        /// </summary>
        public string storeId { get; set; }

        public string storeSysCode { get; set; }

        public string salesId { get; set; }
    }

    /// <summary>
    /// 首单标签打印更新状态
    /// </summary>
    public class PrintBQStateUpdate
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 处理状态 3完成打印
        /// </summary>
        public int? procStatus { get; set; }

        /// <summary>
        /// 处理说明
        /// </summary>
        public string procRemark { get; set; }
    }

    #region 采购订单

    /// <summary>
    /// Uses PascalCase names, except for vipPrice1 and vendorName. LineNo is an int and vipPrice1 a
    /// decimal; every other field is a string.
    /// </summary>
    public class OrderMaster
    {
        /// <summary>
        /// Defaults to 0 when never set.
        /// </summary>
        public int LineNo { get; set; }

        public string Id { get; set; }

        public string OrderNo { get; set; }

        public string Status { get; set; }

        public string OrderType { get; set; }

        public string StatusName { get; set; }

        public string CreatedTime { get; set; }

        public decimal vipPrice1 { get; set; }

        public string vendorName { get; set; }
    }

    #endregion 采购订单

    #region 药品预约管理

    /// <summary>
    /// purchaseNum is a string, so a count is carried as text.
    /// </summary>
    public class ProductMaster
    {
        public string storeId { get; set; }
        public string proNo { get; set; }
        public string purchaseNum { get; set; }
    }

    #endregion 药品预约管理

    #region 医药预约单

    /// <summary>
    /// Carries only a business number and a type code, both as strings.
    /// </summary>
    public class ProductsMaster
    {
        public string businessNo { get; set; }

        public string proType { get; set; }
    }

    #endregion 医药预约单

    #region 医药预约单详情

    /// <summary>
    /// Holds three identifiers for one order, all strings.
    /// </summary>
    public class ProductsNoteOrder
    {
        /// <summary>
        /// 交易单
        /// </summary>
        public string transactionNo { get; set; }

        /// <summary>
        /// outTradeNo stands beside transactionNo as a separate identifier, and neither is derived
        /// from the other here.
        /// </summary>
        public string outTradeNo { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string productorderId { get; set; }
    }

    #endregion 医药预约单详情

    #region 预约单相关

    /// <summary>
    /// 药品数据返回模型
    /// </summary>
    public class ProductsReturnMaster
    {
        /// <summary>
        /// 传输消息
        /// </summary>
        public string msg { get; set; }

        /// <summary>
        /// 传输代码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 传输数据
        /// </summary>
        public List<data> data { get; set; }

        /// <summary>
        /// 传输错误代码
        /// </summary>
        public string errorCode { get; set; }
    }

    /// <summary>
    /// The class is named data, the same as the property in ProductsReturnMaster. In that
    /// property's List&lt;data&gt;, type lookup resolves to this class.
    /// </summary>
    public class data
    {
        /// <summary>
        /// 药监码
        /// </summary>
        public string proNo { get; set; }

        /// <summary>
        /// 药品名称
        /// </summary>
        public string proDesc { get; set; }

        /// <summary>
        /// 药品规格
        /// </summary>
        public string specificationNum { get; set; }

        /// <summary>
        /// specification is separate from specificationNum above, and the two are not linked by
        /// this type.
        /// </summary>
        public string specification { get; set; }

        public string proName { get; set; }

        /// <summary>
        /// 药品价格
        /// </summary>
        public string proPrice { get; set; }
    }

    #endregion 预约单相关


    #region 预约单提交相关

    /// <summary>
    /// data is a plain string here, unlike the list in ProductsReturnMaster, so its content stays
    /// unparsed text.
    /// </summary>
    public class ProductsReturnNote
    {
        public string msg { get; set; }

        public string code { get; set; }

        public string data { get; set; }

        public string errorCode { get; set; }
    }

    /// <summary>
    /// Holds the pay status code and its description, both as strings.
    /// </summary>
    public class notePayDate
    {
        public string payStatusDesc { get; set; }

        public string payStatus { get; set; }
    }

    #endregion 预约单提交相关

    #region 二维码

    /// <summary>
    /// data is typed as a string, not as QRdata, so any structured content in it is left as text.
    /// </summary>
    public class QR_CodeMaster
    {
        public string code { get; set; }

        public string msg { get; set; }

        public string data { get; set; }

        public string errorCode { get; set; }
    }

    /// <summary>
    /// errorCode appears here as well as on QR_CodeMaster, so the two can carry different values.
    /// </summary>
    public class QRdata
    {
        /// <summary>
        /// 二维码数据
        /// </summary>
        public string codeUrl { get; set; }

        /// <summary>
        /// 我们的ID
        /// </summary>
        public string sellId { get; set; }

        public string errorCode { get; set; }

        public string transactionNo { get; set; }
    }

    #endregion 二维码

    #region 商品调拨流水

    /// <summary>
    /// Paged container for recordes rows, using the shared total, size, pages and current shape.
    /// </summary>
    public class QueryGoodsTrafficReturnMaster
    {
        public int total { get; set; }

        public int size { get; set; }

        public int pages { get; set; }

        public int current { get; set; }

        /// <summary>
        /// Null unless assigned.
        /// </summary>
        public List<recordes> records { get; set; }
    }

    /// <summary>
    /// Transfer header whose detail rows come first as posPurchasedetails. Every other field,
    /// quantities and amounts included, is a string.
    /// </summary>
    public class recordes
    {
        /// <summary>
        /// The property name posStockflowdetailList differs from its element type name,
        /// posPurchasedetails.
        /// </summary>
        public List<posPurchasedetails> posStockflowdetailList { get; set; }

        public string id { get; set; }

        public string outStoreId { get; set; }

        public string orderNo { get; set; }

        public string outDate { get; set; }

        public string outById { get; set; }

        public string outByCode { get; set; }

        public string outByTime { get; set; }

        public string transStatus { get; set; }

        public string orderType { get; set; }

        public string orderStatus { get; set; }

        public string inStoreId { get; set; }

        public string inDate { get; set; }

        public string inById { get; set; }

        public string inByCode { get; set; }

        public string inByTime { get; set; }

        public string ttlQty { get; set; }

        public string ttlAmt { get; set; }

        public string prepayAmt { get; set; }

        public string expressCompanyId { get; set; }

        public string expressCompany { get; set; }

        public string expressNo { get; set; }

        public string remark { get; set; }

        public string createById { get; set; }

        public string createByCode { get; set; }

        public string createdByTime { get; set; }

        public string transHPriceType { get; set; }

        /// <summary>
        /// shardingDB is also present on each detail row, so a header and its details can hold
        /// different values.
        /// </summary>
        public string shardingDB { get; set; }

        public string sysUpdateTime { get; set; }

        public string nextFlowStoreId { get; set; }

        public string storeId { get; set; }

        public string diffInfo { get; set; }

        public string diffStockFlowId { get; set; }

        /// <summary>
        /// 转入门店名称
        /// </summary>
        public string inStoreName { get; set; }

        /// <summary>
        /// 转出门店名称
        /// </summary>
        public string outStoreName { get; set; }

        /// <summary>
        /// 操作门店名称
        /// </summary>
        public string storeName { get; set; }

        public string purchaseOrderType { get; set; }
    }

    /// <summary>
    /// freeQty and transQty are decimal, while realTransQty, orgSendQty, stockQty and ogrOrderQty
    /// are strings. Arithmetic across them therefore needs parsing first.
    /// </summary>
    public class posPurchasedetails
    {
        public string id { get; set; }

        public string stockFlowId { get; set; }

        public string vendorName { get; set; }

        public string vendorId { get; set; }

        public string itemCode { get; set; }

        public string unitName { get; set; }

        public string salesPrice { get; set; }

        public string transPrice { get; set; }

        public decimal freeQty { get; set; }

        public string totalAmt { get; set; }

        /// <summary>
        /// Non-nullable decimal, so an absent quantity reads as 0.
        /// </summary>
        public decimal transQty { get; set; }

        public string remark { get; set; }

        public string shardingDB { get; set; }

        public string sysUpdateTime { get; set; }

        /// <summary>
        /// 实际调拨数量
        /// </summary>
        public string realTransQty { get; set; }

        public string orgSendQty { get; set; }

        public string purchasePrice { get; set; }

        public string checkStatus { get; set; }

        public string checkTime { get; set; }

        public string settleStatus { get; set; }

        public string settleTime { get; set; }

        public string settleBatchId { get; set; }

        public string itemName { get; set; }

        public string stockQty { get; set; }

        public string posItem { get; set; }

        /// <summary>
        /// Nullable, so rows can lack a sort position. This differs from FormulaList.sortNo, which
        /// is a plain int.
        /// </summary>
        public int? sortNo { get; set; }

        /// <summary>
        /// The field name ogrOrderQty is used as spelled.
        /// </summary>
        public string ogrOrderQty { get; set; }
    }

    #endregion 商品调拨流水

    #region 商品调拨单

    /// <summary>
    /// Every field in this type is a string, including status, isDelete and purchaseTTLAmt.
    /// </summary>
    public class posPurchaseh
    {
        public string handlerBy { get; set; }

        public string expertSendGoodsDate { get; set; }

        public string id { get; set; }

        public string lastUpdateTime { get; set; }

        /// <summary>
        /// aprrovedByName and the other aprroved fields are used as spelled.
        /// </summary>
        public string aprrovedByName { get; set; }

        public string status { get; set; }

        public string lastUpdateBy { get; set; }

        /// <summary>
        /// 0
        /// </summary>
        public string shardingDB { get; set; }

        public string transId { get; set; }

        /// <summary>
        /// 00000000
        /// </summary>
        public string transCode { get; set; }

        /// <summary>
        /// isDelete is text, so a deleted flag is tested by string comparison, not bool.
        /// </summary>
        public string isDelete { get; set; }

        public string remark { get; set; }

        public string vendorId { get; set; }

        public string aprrovedTime { get; set; }

        public string aprrovedBy { get; set; }

        public string createdTime { get; set; }

        public string createdByName { get; set; }

        public string outStoreId { get; set; }

        public string createdBy { get; set; }

        public string purchaseType { get; set; }

        public string purchaseDate { get; set; }

        /// <summary>
        /// 2322101
        /// </summary>
        public string purchaseCode { get; set; }

        public string storeId { get; set; }

        public string sysUpdateTime { get; set; }

        /// <summary>
        /// 供应商 名字 12
        /// </summary>
        public string define1 { get; set; }

        /// <summary>
        /// 收货店铺 名字 B端店铺 demo本地 15
        /// </summary>
        public string define2 { get; set; }

        public string define3 { get; set; }

        public string define4 { get; set; }

        public string docType { get; set; }

        /// <summary>
        /// The total amount is text and must be parsed before use in sums.
        /// </summary>
        public string purchaseTTLAmt { get; set; }
    }

    #endregion 商品调拨单

    #region 上传注册码信息

    /// <summary>
    /// Reply with msg and code only, no errorCode. Its data member is a typed RegSuccessInfo
    /// object.
    /// </summary>
    public class RegReturnStoreInfo
    {
        public string msg { get; set; }

        public string code { get; set; }

        public RegSuccessInfo data { get; set; }
    }

    public class RegSuccessInfo
    {
        public string storeSysCode { get; set; }

        public string storeName { get; set; }

        public string mobileNo { get; set; }

        /// <summary>
        /// The expiry is text, and the field name expiretionTime is used as spelled.
        /// </summary>
        public string expiretionTime { get; set; }

        /// <summary>
        /// 虚拟机大Id
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// This member uses snake_case, unlike the camelCase names around it.
        /// </summary>
        public string apos_api_domain { get; set; }
    }

    #endregion 上传注册码信息

    #region 下级店铺获取

    /// <summary>
    /// Generic reply with a string data member and a bool success flag.
    /// </summary>
    public class ResponseData

    {
        public string msg { get; set; }

        public string code { get; set; }

        public string data { get; set; }

        public string errorCode { get; set; }

        public string warnMsgType { get; set; }

        /// <summary>
        /// As a non-nullable bool, success is false when it is never set.
        /// </summary>
        public bool success { get; set; }
    }

    /// <summary>
    /// Marks SubStoreInfo for serializers that require SerializableAttribute. It is the only type
    /// in this file that carries it.
    /// </summary>
    [Serializable()]
    public class SubStoreInfo
    {
        public string id { get; set; }

        public string storeName { get; set; }

        public string storeSysCode { get; set; }
    }

    #endregion 下级店铺获取

    #region 店铺Field 盘点信息

    /// <summary>
    /// data is a typed list of StkResult rows, while success is a string, unlike ResponseData.
    /// </summary>
    public class ReturenStkResult
    {
        public string msg { get; set; }

        public string code { get; set; }

        public string errorCode { get; set; }

        public string warnMsgType { get; set; }

        public List<StkResult> data { get; set; }

        public string success { get; set; }
    }

    /// <summary>
    /// stkImageQty is nullable and stkCountQty is not, so only the first can show that no value was
    /// given. selfNum and itemQty are strings.
    /// </summary>
    public class StkResult
    {
        public string id { get; set; }

        /// <summary>
        /// A null value here means absent, which stays distinct from a quantity of 0.
        /// </summary>
        public decimal? stkImageQty { get; set; }

        public string stkItemName { get; set; }

        public string stkItemId { get; set; }

        /// <summary>
        /// Defaults to 0 when never set.
        /// </summary>
        public decimal stkCountQty { get; set; }

        public string stkItemCode { get; set; }

        public string stkId { get; set; }

        public string stkno { get; set; }

        public string storeId { get; set; }

        public string storeSysCode { get; set; }

        public string sysUpdateTime { get; set; }

        public string storeName { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal retailPrice { get; set; }

        /// <summary>
        /// purchasePrice is decimal here, while several other row types in this file hold it as a
        /// string.
        /// </summary>
        public decimal purchasePrice { get; set; }

        /// <summary>
        /// 初始库存
        /// </summary>
        public string selfNum { get; set; }

        /// <summary>
        /// 盘点后的库存
        /// </summary>
        public string itemQty { get; set; }

        public string cateCode { get; set; }

        public string cateName { get; set; }

        /// <summary>
        /// 商品盘点金额
        /// </summary>
        public decimal untaxStkCountAmount { get; set; }

        /// <summary>
        /// Decimal, like untaxStkCountAmount, so both amounts can be combined without parsing.
        /// </summary>
        public decimal untaxStockAmt { get; set; }
    }

    #endregion
}
