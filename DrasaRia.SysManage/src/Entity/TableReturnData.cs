/*
 * Simple reply holder: msg, code and errorCode are strings, and data keeps its payload as raw
 * text.
 */
namespace DrasaRia.SysManage.Entity
{
    public class TableReturnData
    {
        public string msg { set; get; }
        public string code { set; get; }
        public string data { set; get; }
        /// <summary>
        /// 错误码(成功为空)
        /// </summary> 
        public string errorCode { set; get; }  
    }
}
