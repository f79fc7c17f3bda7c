/*
 * One constant: the waiting dialog's longest wait, 33 seconds, for item info uploads.
 */
namespace DrasaRia
{
    /// <summary>
    /// 上传云端时等待框的最长等待秒数
    /// </summary>
    public static class PostType
    {
        public const int UpdateItemsInfo = 33;
    }
}
