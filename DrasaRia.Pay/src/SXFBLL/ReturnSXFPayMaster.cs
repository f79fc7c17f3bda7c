namespace DrasaRia.Pay.SXFBLL
{
    public class ReturnSXFPayMaster
    {
        /// <summary>
        /// 业务返回码（0：成功；<0：失败；）
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 业务返回描述
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 响应数据
        /// </summary>
        public SXFOrderData respData { get; set; }
    }

    public class SXFOrderData
    {
        /// <summary>
        /// 应答码
        /// </summary>
        public string bizCode { get; set; }
        /// <summary>
        /// 应答信息
        /// </summary>
        public string bizMsg { get; set; }
        /// <summary>
        /// 该笔订单天阙号UUID
        /// </summary>
        public string uuid { get; set; }
        /// <summary>
        /// 该笔订单随行付UUID
        /// </summary>
        public string sxfUuid { get; set; }
    }
}
