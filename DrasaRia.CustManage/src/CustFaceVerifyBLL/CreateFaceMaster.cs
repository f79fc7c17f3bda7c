namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    /// <summary>
    /// Request body for the CreateFace action. JsonConvert.SerializeObject writes every property by
    /// default, so an unset FaceMatchThreshold or QualityControl is sent as 0.
    /// </summary>
    public class CreateFaceMaster
    {
        /// <summary>
        /// 人员 ID
        /// </summary>
        public string PersonId { get; set; }

        /// <summary>
        /// 图片数据: 其中图片需要使用 Base64 进行编码
        /// 示例值：图片可参考 检测示例图片下载
        /// </summary>
        public string[] Images { get; set; }

        /// <summary>
        /// 返回的相似度阈值，范围0到100，不填则使用默认阈值
        /// </summary>
        public decimal FaceMatchThreshold { get; set; }

        /// <summary>
        /// 质量控制，0:不做控制,1:较低的质量要求,2: 一般的质量要求,3: 较高的质量要求,4: 严格的质量要求
        /// </summary>
        public int QualityControl { get; set; }

    }
}
