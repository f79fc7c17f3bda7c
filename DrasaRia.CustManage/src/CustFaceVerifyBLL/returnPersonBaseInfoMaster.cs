namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    /// <summary>
    /// Shape into which CustFaceBLL.GetPersonBaseInfo reads the service reply.
    /// </summary>
    public class returnPersonBaseInfoMaster
    {
        /// <summary>
        /// 人员基础信息
        /// </summary>
        public PersonBaseInfo Response { get; set; }
    }

    /// <summary>
    /// FaceIds lists the face images stored for the person.
    /// </summary>
    public class PersonBaseInfo
    {
        /// <summary>
        /// 人员名称
        /// </summary>
        public string PersonName { get; set; }

        /// <summary>
        /// 人脸图像Id列表
        /// </summary>
        public string[] FaceIds { get; set; }
    }
}
