namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    /// <summary>
    /// Request body for DetectFace. JsonConvert.SerializeObject writes every property by default,
    /// so unset integers go out as 0 rather than being omitted.
    /// </summary>
    public class FaceAnalysisMaster
    {
        /// <summary>
        /// 最大返回的人脸个数，数值范围0到120
        /// </summary>
        public int MaxFaceNum { get; set; }

        /// <summary>
        /// 最小识别的人脸尺寸，数值范围0到min(图片宽度，图片高度)，推荐值50
        /// </summary>
        public int MinFaceSize { get; set; }

        /// <summary>
        /// 图片数据: 其中图片需要使用 Base64 进行编码
        /// 示例值：图片可参考 检测示例图片下载
        /// </summary>
        public string Image { get; set; }

        /// <summary>
        /// 是否需要旋转矫正后的坐标，0为不需要
        /// </summary>
        public int NeedRotateDetection { get; set; }

        /// <summary>
        /// 是否需要人脸质量检测结果
        /// </summary>
        public int NeedQualityDetection { get; set; }

        /// <summary>
        /// 是否需要人脸属性结果
        /// </summary>
        public int NeedFaceAttributes { get; set; }

    }
}
