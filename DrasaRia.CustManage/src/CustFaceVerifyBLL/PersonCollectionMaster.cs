namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    /// <summary>
    /// Request body for CreatePerson. Every property is serialized by default, so an unset
    /// UniquePersonControl or QualityControl is sent as 0, not omitted.
    /// </summary>
    public class PersonCollectionMaster
    {
        /// <summary>
        /// 人员库ID，1-128字节
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// 人名，1-60字节
        /// </summary>
        public string PersonName { get; set; }

        /// <summary>
        /// 人员 ID，1-60字节
        /// </summary>
        public string PersonId { get; set; }

        /// <summary>
        /// 图片数据: 其中图片需要使用 Base64 进行编码
        /// 示例值：图片可参考 检测示例图片下载
        /// </summary>
        public string Image { get; set; }

        /// <summary>
        /// 重复内容检测控制策略，0:不控制;1:内容重复控制.不设该参数默认不控制。
        /// </summary>
        public int UniquePersonControl { get; set; }
      
        /// <summary>
        /// 质量控制，0:不做控制,1:较低的质量要求,2: 一般的质量要求,3: 较高的质量要求。不设该参数默认不控制。
        /// </summary>
        public int QualityControl { get; set; }
    }
}
