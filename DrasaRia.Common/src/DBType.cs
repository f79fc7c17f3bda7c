namespace DrasaRia.Common
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DBType
    {
        SQLITE
    }
}
