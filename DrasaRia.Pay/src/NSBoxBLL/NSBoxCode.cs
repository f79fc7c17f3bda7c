using System.ComponentModel;

namespace DrasaRia.Pay.NSBoxBLL
{
   /// <summary>
   /// Return codes of the box libraries. PAY_STATUUS covers FT_DealEx results -1 to 4. Yunnan codes
   /// 5 and 6 and NYBoxPay's -999 have no member, so casting them gives unnamed enum values.
   /// QUERY_STATUS covers FT_QueryEx results -1 to 5.
   /// </summary>
   public class NSBoxCode
    {
       /// <summary>
		/// 支付返回结果状态
		/// </summary>
		public enum PAY_STATUUS
		{
			/// <summary>
			/// 函数执行失败
			/// </summary>
			[Description("函数执行失败")]
			EXE_FAILE = -1,
			/// <summary>
			///（1）显示结果 返回0：支付成功；
			/// </summary>
			[Description("交易成功")]
			SUCCESS = 0,
			/// <summary>
			/// 返回1：支付失败；
			/// </summary>
			[Description("交易失败")]
			FAILE = 1,
			/// <summary>
			/// 返回2：支付超时；
			/// </summary>
			[Description("交易超时")]
			TIMEOUT = 2,
			/// <summary>
			/// 返回3：用户取消；
			/// </summary>
			[Description("用户取消")]
			CANCEL = 3,
			/// <summary>
			/// 取优惠券失败
			/// </summary>
			[Description("获取优惠券信息失败")]
			GET_COUPON_FAILE = 4 

		}

		/// <summary>
		/// 查询支付状态
		/// </summary>
		public enum QUERY_STATUS
		{
			/// <summary>
			/// 函数执行失败
			/// </summary>
			[Description("函数执行失败")]
			EXE_FAILE = -1,
			/// <summary>
			/// 返回0：交易成功
			/// </summary>
			[Description("支付成功")]
			PAY_SUCCESS = 0,
			/// <summary>
			/// 返回1：交易失败
			/// </summary>
			[Description("支付失败")]
			PAY_FAILE = 1,

			/// <summary>
			/// 返回2：未付款
			/// </summary>
			[Description("未支付")]
			NO_PAY = 2,
			/// <summary>
			/// 返回3：订单不存在
			/// </summary>
			[Description("订单不存在")]
			NO_ORDER = 3,
			/// <summary>
			/// 返回4：超时
			/// </summary>
			[Description("支付超时")]
			PAY_TIMEOUT = 4,
			/// <summary>
			/// 返回5：已退款
			/// </summary>
			[Description("已退款")]
			REFUND = 5,
		}
    }
}
