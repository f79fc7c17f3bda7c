namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// 撤销优惠劵返回
    /// </summary>
    public class CancelCouponReturnMaster
    {
        public string msg { get; set; } //返回信息
        public string code { get; set; } //返回状态码
        public string result { get; set; } //撤销结果("0"为成功)
        public string message { get; set; } //撤销结果描述
    }
}
