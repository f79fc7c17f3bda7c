namespace DrasaRia.Common
{
    /// <summary>
    /// 执行条码打印时的事件
    /// </summary>
    /// <param name="obcCode">当前执行条码打印的参数</param>
    /// <param name="strReturnMsg">返回值</param>
    public delegate void ProgressMessageEventHandler(object obcCode, string strReturnMsg, BarList bar);
}
