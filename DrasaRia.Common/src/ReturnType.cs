namespace DrasaRia.Common
{
    public enum ReturnType
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        /// <summary>
        /// UndeFined is 0, so an unset result reads as unknown.
        /// </summary>
        UndeFined = 0, //未知
        Default = UndeFined,
        IsSuccess = Success,
        SUCCESS = Success,
        OK = Success,
        Success = 1, //成功
        ExecSuccess = Success,
        Correct = Success,
        Failed = 2, //失败
        Fail = Failed,
        Failure = Failed,
        Timeout = TimeOut,
        TimeOut = 3, //超时
        Cancel = 4, //取消
        YesFail = 5, //肯定失败
        CLOUD = 6,
        ERROR = Error,
        Error = 7,
        Err = Error,
        Exception = 8,
        EXCEPTION = Exception,
        ExecDBException = 9,
        ExecNetException = 10,
        ForbiddenToRefund = 11,
        Refund = 12,
        ToSignIn = 13,
    }
}
