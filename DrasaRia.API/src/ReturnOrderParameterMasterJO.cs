namespace DrasaRia.API
{
    /// <summary>
    /// 订单参数返回对象
    /// </summary>
    public class ReturnOrderParameterMaster
    {
        /// <summary>
        /// 返回数据
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回代码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 警告类型
        /// </summary>
        public string warnMsgType { get; set; }
        /// <summary>
        /// 成功标志
        /// </summary>
        public string success { get; set; }

        /// <summary>
        /// 订单参数
        /// </summary>
        public OrderParameter data { get; set; }
    }

    /// <summary>
    /// Store ordering rules. Flags are "Y"/"N" strings and minPurchAmt is an unparsed amount
    /// string.
    /// </summary>
    public class OrderParameter
    {
        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 申请创建中心单
        /// </summary>
        public string isNeedApplyCIn { get; set; }
        /// <summary>
        /// 门店是否只能从中心仓/直送仓进货
        /// </summary>
        public string isOnlyMainVerifyPurchase { get; set; }
        /// <summary>
        /// 最低起订金额
        /// </summary>
        public string minPurchAmt { get; set; }
        /// <summary>
        /// 是否按次配送，"Y"表示可以按次配送 ，"N"表示不可按次配送
        /// </summary>
        public string isOrder { get; set; }

        /// <summary>
        /// 缺货是否按门店库存显示商品
        /// "Y"是 "N"否
        /// </summary>
        public string isShowOutStoreStock { get; set; }

    }
}
