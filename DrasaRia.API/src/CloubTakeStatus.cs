/*
 * Holds a reply with a string code, message, error code, warning type and a TakePan carrying
 * stkNo, stkStatus and isDelete, all strings.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 盘点表 云端返回的结果
    /// </summary>
    public class CloubTakeStatusMaster
    {
        /// <summary>
        /// 返回值状态 
        /// 200：成功返回
        /// 407:查找不到需要同意审批的人员
        /// 301：警告信息处理
        /// 500：系统错误
        /// 998：token校验失败
        /// </summary>
        public string code { get; set; }
        public string msg { get; set; }
        public string errorCode { get; set; }
        public string warnMsgType { get; set; }

        public TakePan Data { get; set; }
    }
    public class TakePan
    {
        public string stkNo { get; set; }
        public string stkStatus { get; set; }
        public string isDelete { get; set; }
    }
}
