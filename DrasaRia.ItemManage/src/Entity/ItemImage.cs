using System.Drawing;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 图片缓存项：商品图片按图片名(ItemId)存字节，支付按钮图片按编码(ItemCode)存图片
    /// </summary>
    public class ItemImage
    {
        /// <summary>
        /// 图片名称
        /// </summary>
        public string ItemId { get; set; }

        /// <summary>
        /// 商品编码或支付编码
        /// </summary>
        public string ItemCode { get; set; }

        /// <summary>
        /// 图片字节
        /// </summary>
        public byte[] Imgbyte { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public Image Img { get; set; }
    }
}
