using System;

namespace DrasaRia.Pay.CCBBLL
{
    /// <summary>
    /// 返回支付对象
    /// </summary>
    public class CCBReturnPayMaster
    {
        /// <summary>
        /// 返回结果：Y-成功;N-失败;Q-正在查询
        /// </summary>
        public String RESULT { get; set; }

        /// <summary>
        /// 用户流水号
        /// </summary>
        public String ORDERID { get; set; }

        /// <summary>
        /// 二维码类型：1-建行乐符聚合码（商户聚合码）;2-数字人民币用户付款码
        /// </summary>
        public String QRCODETYPE { get; set; }

        /// <summary>
        /// 推荐查询时间间隔：单位为秒。值等于-1时表示商户能判断交易是否成功
        /// </summary>
        public String WAITTIME { get; set; }

        /// <summary>
        /// 追踪流水号
        /// </summary>
        public String TRACEID { get; set; }

        /// <summary>
        /// 错误代码
        /// </summary>
        public String ERRCODE { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public String ERRMSG { get; set; }
    }
}
