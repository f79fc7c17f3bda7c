using System.Collections.Generic;

namespace DrasaRia.Pay.LSBLL
{
    /// <summary>
    /// 乐刷上送商品信息
    /// </summary>
    public class LSgoods
    {
        public List<LSgoodsDetailMaster> goods_detail { get; set; }
    }

    /// <summary>
    /// 乐刷商品明细
    /// </summary>
    public class LSgoodsDetailMaster
    {
        /// <summary>
        /// 商品编码
        /// </summary>
        public string goods_id { get; set; }
        /// <summary>
        /// 单价(分)
        /// </summary>
        public int price { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int quantity { get; set; }
    }

    /// <summary>
    /// 乐刷微信刷脸凭证返回
    /// </summary>
    public class LSAuthinfoMaster
    {
        public string resp_code { get; set; }
        public string resp_msg { get; set; }
        /// <summary>
        /// 刷脸SDK调用凭证
        /// </summary>
        public string auth_info { get; set; }
    }
}
