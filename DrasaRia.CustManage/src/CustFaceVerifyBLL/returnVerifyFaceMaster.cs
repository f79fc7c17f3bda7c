/*
 * Maps the SearchFaces reply for JsonFile deserialization: Response carries the Results list and
 * the detected face count, which is kept as a string.
 */
using System.Collections.Generic;

namespace DrasaRia.CustManage.CustFaceVerifyBLL
{
    public class returnVerifyFaceMaster
    {
        /// <summary>
        /// 搜索结果信息
        /// </summary>
        public Response Response { get; set; }
    }

    public class Response
    {
        /// <summary>
        /// 当指定了具体的候选人ID之时，人脸输入图质量分以及相似度分
        /// </summary>
        public List<Results> Results { get; set; }

        /// <summary>
        /// 输入图中检测到的人脸个数
        /// </summary>
        public string FaceNum { get; set; }

    }

}
