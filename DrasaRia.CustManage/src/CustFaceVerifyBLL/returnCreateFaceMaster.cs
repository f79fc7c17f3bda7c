/*
 * Maps the CreateFace reply: Response holds the added-face count and a RetCode array, both
 * deserialized as strings.
 */
namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    public class returnCreateFaceMaster
    {
        /// <summary>
        /// 新增人脸返回结果
        /// </summary>
        public returnCreateFace Response { get; set; }
    }

    public class returnCreateFace
    { 
        /// <summary>
        /// 成功加入的人脸数量
        /// </summary>
        public string SucFaceNum { get; set; }

        public string[] RetCode { get; set; }
    }
}
