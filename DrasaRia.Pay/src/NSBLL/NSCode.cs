using System;

namespace DrasaRia.Pay.NSBLL
{
    /// <summary>
    /// 农商结果状态码定义
    /// </summary>
    public class NSCode
    {
        #region 下单结果
        /// <summary>
        /// 成功码值
        /// </summary>
        public static readonly String NSresult00 ="00";
        #endregion
        #region 交易状态：1成功、2失败、3未知
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly String NSorSta1 ="1";
        
        /// <summary>
        /// 失败
        /// </summary>
        public static readonly String NSorSta2 ="2";
        
        /// <summary>
        /// 未知
        /// </summary>
        public static readonly String NSorSta3 ="3";
        #endregion
        #region 目前只用于退款，交易的所有状态码，
        /// <summary>
        /// 农商成功码值
        /// </summary>
        public static readonly String NSrundSta00 ="00";
		/// <summary>
		/// 农商处理中
		/// </summary>
		public static readonly String NSrundSta01 = "01";
		/// <summary>
		/// 农商失败
		/// </summary>
		public static readonly String NSrundSta02 = "02";
		#endregion
	}
}
