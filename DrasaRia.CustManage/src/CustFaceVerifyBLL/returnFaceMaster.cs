using System.Collections.Generic;

namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    /// <summary>
    /// Shape into which CustFaceBLL.FaceAnalysis reads the DetectFace reply.
    /// </summary>
    public class returnFaceMaster
    {
        /// <summary>
        /// 人脸质量信息
        /// </summary>
        public returnResponse Response { get; set; }
    }

    public class returnResponse
    {
        /// <summary>
        /// 人脸质量信息
        /// </summary>
        public List<FaceInfos> FaceInfos { get; set; }
        /// <summary>
        /// 人脸识别所用的算法模型版本
        /// </summary>
        public string FaceModelVersion { get; set; }
        /// <summary>
        /// 唯一请求ID，每次请求后会返回
        /// </summary>
        public string RequestId { get; set; }
    }

    public class FaceInfos
    {
        /// <summary>
        /// 人脸质量信息
        /// </summary>
        public FaceQualityInfo FaceQualityInfo { get; set; }
    }

    /// <summary>
    /// The scores are held as strings, so callers must convert them before comparing, for example
    /// with CustFaceHelper.GetDecimal.
    /// </summary>
    public class FaceQualityInfo
    {
        /// <summary>
        /// 质量分
        /// </summary>
        public string Score { get; set; }
        /// <summary>
        /// 清晰度
        /// </summary>
        public string Sharpness { get; set; }
        /// <summary>
        /// 亮度
        /// </summary>
        public string Brightness { get; set; }
    }

    public class FaceAttributesInfo
    {
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender { get; set; }
        /// <summary>
        /// 是否戴口罩
        /// </summary>
        public bool Mask { get; set; }
    }
}
