using DrasaRia.API;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;

namespace DrasaRia
{
    /// <summary>
    /// 销售退货-返回结果模板
    /// </summary>
    public class SalesReturnModel
    {
        /// <summary>
        /// 退货表单模型
        /// </summary>
        public class ReturnFormModel
        {
            /// <summary>
            /// 退货标题 例如：退货单
            /// </summary>
            public string title { get; set; }

            /// <summary>
            /// 退货总金额
            /// </summary>
            public decimal amtReturn { get; set; }

            /// <summary>
            /// 客户代码
            /// </summary>
            public string strCustId { get; set; }

            /// <summary>
            /// 退货信息--联机退货单的时候的赋值
            /// </summary>
            public SalesHMaster objReturn { get; set; }

            /// <summary>
            /// 销售流水号
            /// </summary>
            public string strSalesNo { get; set; }

            /// <summary>
            /// 唯一key  拿是订单号来判断是否要生成退货单
            /// </summary>
            public string strId { get; set; }

            /// <summary>
            /// 支付方式使用次数
            /// </summary>
            public int intPayNumber { get; set; }

            /// <summary>
            /// 会员款项是否退回
            /// </summary>
            public bool boolCustCharge { get; set; }

            /// <summary>
            /// 原单
            /// </summary>
            public SalesHMaster objSalesH { get; set; }

            /// <summary>
            /// 原交易单数据--联机
            /// </summary>
            public sales objOnlineSalesH { get; set; }

            /// <summary>
            /// 积分金额
            /// </summary>
            public decimal pointValue { get; set; }

            /// <summary>
            /// 是否退回积分
            /// </summary>
            public bool isReturnPoint { get; set; }

            /// <summary>
            /// 交易单支付方式记录
            /// </summary>
            public List<SalesPayMaster> lstSalesPays { get; set; }

            /// <summary>
            /// 抵扣金额
            /// </summary>
            public decimal deductValue { get; set; }

            /// <summary>
            /// 是否退回抵扣
            /// </summary>
            public bool isReturnDeduct { get; set; }

            /// <summary>
            /// 是否银惠保支付
            /// </summary>
            public bool isYHHPay { get; set; }

            /// <summary>
            /// 原交易单银惠保支付金额
            /// </summary>
            public decimal? OriginalPayAmt { get; set; }
        }
    }
}
