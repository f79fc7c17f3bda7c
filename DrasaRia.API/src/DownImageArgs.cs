/*
 * Bundles the same four values ImageUploading.DownYunImage takes: store, last download time, trade
 * type and flag.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 图片下载线程参数
    /// </summary>
    public class DownImageArgs
    {
        public string StoreId { get; set; }

        public string LastDownTime { get; set; }

        public string TradeType { get; set; }

        public bool OnlyDownZjImg { get; set; }
    }
}
