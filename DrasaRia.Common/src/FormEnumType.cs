namespace DrasaRia.Common
{
    /// <summary>
    /// 提示框的消息类型
    /// </summary>
    public enum FormEnumType
    {
        完成 = 0,
        错误 = 1,
    }
}
