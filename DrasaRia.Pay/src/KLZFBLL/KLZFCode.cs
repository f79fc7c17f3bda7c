namespace DrasaRia.Pay.KLZFBLL
{
    public class KLZFCode
    {
        /// <summary>
        /// 卡联其他平台支付方式
        /// </summary>
        public static readonly string KLZFother = "other";
        /// <summary>
        /// 成功
        /// </summary>
        public static readonly string KLZFCode000000 = "000000";
        /// <summary>
        /// 插件本身不支持的情况下，报此错误。
        /// 微信：微信未接入 支付宝：付宝未开通 数字人民币：本地未接入
        /// </summary>
        public static readonly string KLZFCode101002 = "101002";
        /// <summary>
        /// 条码状态不正确 业务场景中，App端来进行扫码，交由数机通进行下单操作。返回该状态码的时候需要业务的businessCode=26 AppOrderStatus=101 进行重下单操作。 
        /// 已经下单，数机通返回该状态码的时候业务的businessCode=22 AppOrderStatus=201 进行查询操作。 ystatus非00000000时在调用查询操作
        /// </summary>
        public static readonly string KLZFCode901001 = "901001";
        /// <summary>
        /// 此二维码暂不支持
        /// </summary>
        public static readonly string KLZFCode993200 = "993200";
        /// <summary>
        /// 状态未知查询之后还是未知。有可能交易失败，可能还在支付中
        /// </summary>
        public static readonly string KLZFCode999999 = "999999";
        /// <summary>
        /// 请稍后再试，查询之后状态也是未知
        /// </summary>
        public static readonly string KLZFCode400999 = "400999";

        /// <summary>
        /// 业务状态 0已下单(aggregatePay.payV2 返回 AppOrderStatus 里面的值，是下单成功还是失败)
        /// </summary>
        public static readonly string KLZFstate0 = "0";
        /// <summary>
        /// 用户支付成功
        /// 业务状态，机具端是不确定是微信还是支付宝还是数字人民币，主扫的时候API接口不会返回业务状态，被扫的时候机具端扫完码的时候能返回业务状态
        /// </summary>
        public static readonly string KLZFstate1 = "1";
        /// <summary>
        /// 交易处理中，
        /// 原因1. 正在调用三方平台，需要等待获取结果。
        /// 原因2. 货找三方也未获取到结果的时候会返回P，需要继续循环查。
        /// </summary>
        public static readonly string KLZFstateP = "P";
        /// <summary>
        /// 用户支付失败
        /// </summary>
        public static readonly string KLZFstate9 = "9";
        /// <summary>
        /// 主扫下单后返回二维码，用户扫码后up端返回给中台该状态成功
        /// </summary>
        public static readonly string KLZFstateSUCCESS = "SUCCESS";
    }
}
