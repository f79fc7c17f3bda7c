/*
 * CustUloadImg carries one image upload for a seller, with its file name and biz type;
 * ApiReturnCustHeadImg holds the reply's retcode, retmsg and result strings.
 */
namespace DrasaRia.CustManage.BLL
{
    public class CustUloadImg
    {
        public string sellerId { get; set; }
        public string fileName { get; set; }//文件名
        public string file { get; set; }//	file base64
        public string bizType { get; set; }
    }

    public class ApiReturnCustHeadImg
    {
        public string retcode { get; set; }
        public string retmsg { get; set; }//:图片文件url路径
        public string result { get; set; }

    }
}
