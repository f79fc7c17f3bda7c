namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    /// <summary>
    /// Request body for DetectLiveFaceAccurate, holding one Base64 image.
    /// </summary>
    public class FaceAccurateMaster
    {
        /// <summary>
        /// 图片数据: 其中图片需要使用 Base64 进行编码
        /// 示例值：图片可参考 检测示例图片下载
        /// </summary>
        public string Image { get; set; }
    }
}
