namespace DrasaRia.Common
{
    public enum ReturnType
    {
        /// <summary>
        /// UndeFined is 0, so an unset result reads as unknown.
        /// </summary>
        UndeFined, //未知
        Success, //成功
        Failed, //失败
        TimeOut, //超时
        Cancel, //取消
        YesFail //肯定失败
    }
}
